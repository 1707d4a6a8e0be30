/*
 * The hash that the comparison levels run over a photo's bytes; SuperFastHashUnsafe implements it.
 */
namespace DuplicatePhotoFinder
{
    /// <summary>
    /// Defines a 32-bit hash over a byte array
    /// </summary>
    public interface IHashAlgorithm
    {
        /// <summary>
        /// Computes the hash of the data
        /// </summary>
        /// <param name="dataToHash">A byte array - the data to hash</param>
        /// <returns>Returns the computed hash</returns>
        uint Hash(byte[] dataToHash);
    }
}
