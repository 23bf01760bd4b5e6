/*
 * Defines the kinds of block a compressed stream can contain.
 */
namespace Unity.IO.Compression
{
    internal enum BlockType
    {
        /// <summary>
        /// Explicit values 0 to 2 fix each block kind's numeric code.
        /// </summary>
        Uncompressed = 0, Static = 1, Dynamic = 2
    }
}
