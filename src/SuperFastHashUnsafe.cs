/*
 * Computes a 32-bit hash of a byte array by reading it directly in memory as 16-bit words. It
 * seeds the state with the length and mixes four bytes per loop, then folds in the 1 to 3 leftover
 * bytes and finishes with a shift-and-add avalanche. An empty array hashes to 0.
 */
namespace DuplicatePhotoFinder
{
    /// <summary>
    /// Defines the SuperFastHashUnsafe subclass
    /// Hash : SuperFastHash
    /// </summary>
    public class SuperFastHashUnsafe : IHashAlgorithm
    {
        /// <summary>
        /// Computes SuperFastHash over the data, accessing memory directly
        /// </summary>
        /// <param name="dataToHash">A byte array - the data to hash</param>
        /// <returns>Returns the computed hash</returns>
        public unsafe uint Hash(byte[] dataToHash)
        {
            int length = dataToHash.Length;
            // This check must come before the fixed statement, which takes the address of element
            // 0.
            if (length == 0)
            {
                return 0;
            }

            uint hashCode = (uint)length;

            // For 7 bytes, one loop covers bytes 0 to 3, then case 3 handles bytes 4 to 6.
            int remainingBytes = length & 3;
            int numberOfLoops = length >> 2;

            fixed (byte* dataPtr = &dataToHash[0])
            {
                // Words are read in the machine's own byte order.
                ushort* data = (ushort*)dataPtr;

                uint tmp;
                while (numberOfLoops > 0)
                {
                    hashCode += *(data);
                    tmp = ((uint)(*(data + 1) << 11)) ^ hashCode;
                    hashCode = (hashCode << 16) ^ tmp;
                    data += 2;
                    hashCode += (hashCode >> 11);
                    --numberOfLoops;
                }

                switch (remainingBytes)
                {
                    case 3:
                        hashCode += *data;
                        hashCode ^= hashCode << 16;
                        hashCode ^= ((uint)(*((byte*)data + 2))) << 18;
                        hashCode += hashCode >> 11;
                        break;
                    case 2:
                        hashCode += *data;
                        hashCode ^= hashCode << 11;
                        hashCode += hashCode >> 17;
                        break;
                    case 1:
                        hashCode += *((byte*)data);
                        hashCode ^= hashCode << 10;
                        hashCode += hashCode >> 1;
                        break;
                }
            }

            // Final mixing spreads every input bit across the whole result.
            hashCode ^= hashCode << 3;
            hashCode += hashCode >> 5;
            hashCode ^= hashCode << 4;
            hashCode += hashCode >> 17;
            hashCode ^= hashCode << 25;
            hashCode += hashCode >> 6;

            return hashCode;
        }
    }
}
