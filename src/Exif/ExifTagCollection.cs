/*
 * Reads the EXIF block of a JPEG file itself: the APP1 segment "Exif", its TIFF header (II for
 * little-endian, MM for big-endian), IFD0 and the Exif and GPS IFDs that IFD0 points to. Each
 * entry becomes an ExifTag whose value is first brought into the machine's byte order, then shown
 * as text; SHORT values also fill UintValue. A file with no EXIF gives an empty collection, and
 * the file is closed again before the constructor returns.
 */
namespace DuplicatePhotoFinder.Exif
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// The EXIF tags of one JPEG file
    /// </summary>
    public sealed class ExifTagCollection : IEnumerable<ExifTag>
    {
        private const int ExifIfdPointer = 0x8769;
        private const int GpsIfdPointer = 0x8825;

        /// <summary>
        /// Bytes per value of each TIFF field type, by type number (BYTE = 1 to DOUBLE = 12)
        /// </summary>
        private static readonly int[] TypeSizes = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };

        /// <summary>
        /// Field name and description of common tags; other tags go by their number
        /// </summary>
        private static readonly Dictionary<int, string[]> KnownTags = new Dictionary<int, string[]>
        {
            { 2, new[] { "GPSLatitude", "Latitude" } },
            { 4, new[] { "GPSLongitude", "Longitude" } },
            { 271, new[] { "Make", "Camera maker" } },
            { 272, new[] { "Model", "Camera model" } },
            { 274, new[] { "Orientation", "Orientation" } },
            { 282, new[] { "XResolution", "Horizontal resolution" } },
            { 283, new[] { "YResolution", "Vertical resolution" } },
            { 306, new[] { "DateTime", "Date and time changed" } },
            { 33434, new[] { "ExposureTime", "Exposure time" } },
            { 33437, new[] { "FNumber", "F number" } },
            { 34855, new[] { "ISOSpeedRatings", "ISO speed" } },
            { 36867, new[] { "DateTimeOriginal", "Date and time taken" } },
        };

        private List<ExifTag> _tags = new List<ExifTag>();
        private byte[] _tiff;
        private bool _littleEndian;

        /// <summary>
        /// Initializes a new instance of the ExifTagCollection class from a JPEG file
        /// </summary>
        /// <param name="fileName">the JPEG file</param>
        public ExifTagCollection(string fileName)
        {
            _tiff = ReadExifBlock(fileName);
            if (_tiff == null || _tiff.Length < 8)
            {
                return;
            }

            _littleEndian = _tiff[0] == 'I';
            ReadIfd(ReadUInt32(4), false);
        }

        public IEnumerator<ExifTag> GetEnumerator()
        {
            return _tags.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the TIFF data of the file's "Exif" APP1 segment, or null when it has none
        /// </summary>
        private static byte[] ReadExifBlock(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                if (stream.ReadByte() != 0xFF || stream.ReadByte() != 0xD8)
                {
                    return null;
                }

                // Walks the segments up to the start of scan (DA), after which only image data follows.
                while (stream.ReadByte() == 0xFF)
                {
                    int marker = stream.ReadByte();
                    int length = ((stream.ReadByte() << 8) | stream.ReadByte()) - 2;
                    if (marker == 0xDA || length < 0)
                    {
                        return null;
                    }

                    byte[] segment = new byte[length];
                    if (stream.Read(segment, 0, length) < length)
                    {
                        return null;
                    }

                    if (marker == 0xE1 && length > 6 && Encoding.ASCII.GetString(segment, 0, 6) == "Exif\0\0")
                    {
                        byte[] tiff = new byte[length - 6];
                        Array.Copy(segment, 6, tiff, 0, tiff.Length);
                        return tiff;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the entries of the IFD at the offset, following the Exif and GPS IFD pointers
        /// </summary>
        private void ReadIfd(long offset, bool gps)
        {
            if (offset + 2 > _tiff.Length)
            {
                return;
            }

            int count = ReadUInt16(offset);
            for (int i = 0; i < count; i++)
            {
                long entry = offset + 2 + (i * 12);
                if (entry + 12 > _tiff.Length)
                {
                    return;
                }

                int id = ReadUInt16(entry);
                int type = ReadUInt16(entry + 2);
                if (id == ExifIfdPointer || id == GpsIfdPointer)
                {
                    ReadIfd(ReadUInt32(entry + 8), id == GpsIfdPointer);
                    continue;
                }

                if (type >= TypeSizes.Length)
                {
                    continue;
                }

                // Values of up to four bytes stand in the entry itself, longer ones at an offset.
                long size = TypeSizes[type] * ReadUInt32(entry + 4);
                long start = size > 4 ? ReadUInt32(entry + 8) : entry + 8;
                if (start + size > _tiff.Length)
                {
                    continue;
                }

                byte[] bytes = new byte[size];
                Array.Copy(_tiff, start, bytes, 0, size);
                _tags.Add(CreateTag(id, type, bytes, gps));
            }
        }

        private ExifTag CreateTag(int id, int type, byte[] bytes, bool gps)
        {
            string[] names;
            ExifTag tag = KnownTags.TryGetValue(id, out names) ? new ExifTag(id, names[0], names[1])
                : new ExifTag(id, id.ToString(), "Tag " + id);

            if (type == 2)
            {
                tag.Value = Encoding.ASCII.GetString(bytes).TrimEnd('\0');
                return tag;
            }

            // SHORT, LONG, RATIONAL, SLONG and SRATIONAL are decoded; other types show their bytes.
            if (type != 3 && type != 4 && type != 5 && type != 9 && type != 10)
            {
                tag.Value = BitConverter.ToString(bytes);
                return tag;
            }

            // A rational is two 4-byte numbers, each turned on its own.
            int unit = type == 3 ? 2 : 4;
            if (_littleEndian != BitConverter.IsLittleEndian)
            {
                for (int i = 0; i < bytes.Length; i += unit)
                {
                    Array.Reverse(bytes, i, unit);
                }
            }

            if (type == 5 && gps && bytes.Length == 24)
            {
                tag.Value = new GPSRational(bytes).ToString();
                return tag;
            }

            int size = TypeSizes[type];
            string[] parts = new string[bytes.Length / size];
            for (int i = 0; i < parts.Length; i++)
            {
                byte[] part = new byte[size];
                Array.Copy(bytes, i * size, part, 0, size);
                switch (type)
                {
                    case 3: parts[i] = BitConverter.ToUInt16(part, 0).ToString(); break;
                    case 4: parts[i] = BitConverter.ToUInt32(part, 0).ToString(); break;
                    case 5: parts[i] = new URational(part).ToString(); break;
                    case 9: parts[i] = BitConverter.ToInt32(part, 0).ToString(); break;
                    default: parts[i] = new Rational(part).ToString(); break;
                }
            }

            tag.Value = string.Join(", ", parts);
            if (type == 3 && bytes.Length >= 2)
            {
                tag.UintValue = BitConverter.ToUInt16(bytes, 0);
            }

            return tag;
        }

        private int ReadUInt16(long offset)
        {
            return _littleEndian ? _tiff[offset] | (_tiff[offset + 1] << 8)
                : (_tiff[offset] << 8) | _tiff[offset + 1];
        }

        private long ReadUInt32(long offset)
        {
            return _littleEndian ? (uint)(ReadUInt16(offset) | (ReadUInt16(offset + 2) << 16))
                : (uint)((ReadUInt16(offset) << 16) | ReadUInt16(offset + 2));
        }
    }
}
