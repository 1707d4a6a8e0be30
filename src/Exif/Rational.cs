/*
 * Turns raw metadata bytes into rational numbers. Rational and URational each read an 8-byte run
 * as a 4-byte numerator followed by a 4-byte denominator, signed or unsigned, through
 * BitConverter, so the bytes must already be in the machine's byte order. GPSRational reads 24
 * bytes as three signed Rationals printed with degree, minute and second marks. Every value can be
 * shown either as a fraction or as a double rounded to two places.
 */
namespace DuplicatePhotoFinder.Exif
{
    using System;

    #region RationalValue Structures

    /// <summary>
    /// Signed Rational
    /// </summary>
    internal sealed class Rational
    {
        private int _num;
        private int _denom;

        /// <summary>
        /// Initializes a new instance of the Rational class from its bytes
        /// </summary>
        /// <param name="bytes">array of bytes</param>
        public Rational(byte[] bytes)
        {
            // Only the first eight bytes are read; a shorter array makes Array.Copy throw.
            byte[] nom = new byte[4];
            byte[] denom = new byte[4];

            System.Array.Copy(bytes, 0, nom, 0, 4);
            System.Array.Copy(bytes, 4, denom, 0, 4);

            _num = BitConverter.ToInt32(nom, 0);
            _denom = BitConverter.ToInt32(denom, 0);
        }

        /// <summary>
        /// Returns the orginal value as double value
        /// </summary>
        /// <returns>The double value</returns>
        public double ToDouble()
        {
            // Rounds to two decimals, so 1/3 gives 0.33; a zero denominator yields infinity (or
            // NaN for 0/0) rather than an exception.
            return Math.Round(Convert.ToDouble(_num) / Convert.ToDouble(_denom), 2);
        }

        /// <summary>
        /// Returns a String that represents the current Rational
        /// </summary>
        /// <param name="separator">the separator to user</param>
        /// <returns>a String that represents the current Rational</returns>
        public string ToString(string separator)
        {
            // Prints the raw parts, such as 1/3, without reducing or dividing.
            return _num.ToString() + separator + _denom.ToString();
        }

        /// <summary>
        /// Returns a String that represents the current Rational
        /// </summary>
        public override string ToString()
        {
            return ToString("/");
        }
    }

    /// <summary>
    /// Unsigned Rational
    /// </summary>
    internal sealed class URational
    {
        private uint _num;
        private uint _denom;

        /// <summary>
        /// Converts the orginal bytes to a new display values
        /// </summary>
        /// <param name="bytes">array of bytes</param>
        public URational(byte[] bytes)
        {
            byte[] nom = new byte[4];
            byte[] denom = new byte[4];

            System.Array.Copy(bytes, 0, nom, 0, 4);
            System.Array.Copy(bytes, 4, denom, 0, 4);

            // Unsigned, so a word with every bit set reads as 4294967295 instead of -1.
            _num = BitConverter.ToUInt32(nom, 0);
            _denom = BitConverter.ToUInt32(denom, 0);
        }

        /// <summary>
        /// Returns the actual representation of the Rational value as double.
        /// </summary>
        /// <returns>Returns an double representation of a Rational value</returns>
        public double ToDouble()
        {
            // Uses the same two-place rounding and zero-denominator behaviour as Rational; 5/2
            // gives 2.5.
            return Math.Round(Convert.ToDouble(_num) / Convert.ToDouble(_denom), 2);
        }

        /// <summary>
        /// Returns a String that represents the current Rational
        /// </summary>
        public override string ToString()
        {
            return ToString("/");
        }

        /// <summary>
        /// Returns a String that represents the current Rational
        /// </summary>
        /// <param name="separator">the separator to user</param>
        public string ToString(string separator)
        {
            return _num.ToString() + separator + _denom.ToString();
        }
    }

    /// <summary>
    /// Operates on Rational arrays
    /// </summary>
    internal sealed class GPSRational
    {
        /// <summary>
        /// Each part is a signed Rational, so negative numerators pass through unchanged.
        /// </summary>
        private Rational _hours;
        private Rational _minutes;
        private Rational _seconds;

        /// <summary>
        /// Gets or sets the hours
        /// </summary>
        public Rational Hours
        {
            // Setters let a part be replaced after construction; both ToString overloads then use
            // the new value, and a null part makes them throw.
            get { return _hours; }
            set { _hours = value; }
        }

        /// <summary>
        /// Gets or sets the minutes
        /// </summary>
        public Rational Minutes
        {
            get { return _minutes; }
            set { _minutes = value; }
        }

        /// <summary>
        /// Gets or sets the seconds
        /// </summary>
        public Rational Seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }

        /// <summary>
        /// Initializes a new instance of the GPSRational class
        /// </summary>
        /// <param name="bytes">array of bytes to be converted to GPSRational</param>
        public GPSRational(byte[] bytes)
        {
            byte[] hoursBytes = new byte[8];
            byte[] minutesBytes = new byte[8];
            byte[] secondsBytes = new byte[8];

            // Offsets 0, 8 and 16 give the three 8-byte parts; arrays under 24 bytes make
            // Array.Copy throw, and bytes past 24 are ignored.
            System.Array.Copy(bytes, 0, hoursBytes, 0, 8);
            System.Array.Copy(bytes, 8, minutesBytes, 0, 8);
            System.Array.Copy(bytes, 16, secondsBytes, 0, 8);

            _hours = new Rational(hoursBytes);
            _minutes = new Rational(minutesBytes);
            _seconds = new Rational(secondsBytes);
        }

        /// <summary>
        /// Returns a String that represents the current GPSRational
        /// </summary>
        /// <returns>Returns a String that represents the current GPSRational</returns>
        public override string ToString()
        {
            // Each part is rounded to two places and formatted with the current culture, so a
            // value may print as 51° 30' 26.4" or with a comma as the decimal mark.
            return _hours.ToDouble() + "° " + _minutes.ToDouble() + "' " + _seconds.ToDouble() + "\"";
        }

        /// <summary>
        /// Returns a String that represents the current GPSRational
        /// </summary>
        /// <param name="separator">the separator to user</param>
        /// <returns>Returns a String that represents the current GPSRational</returns>
        public string ToString(string separator)
        {
            // Joins the same rounded parts with the given separator and no unit marks; with a
            // colon this gives 51:30:26.4.
            return _hours.ToDouble() + separator + _minutes.ToDouble() + separator + _seconds.ToDouble();
        }
    }
    #endregion
}
