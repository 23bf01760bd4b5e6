/*
 * Selects whether a stream compresses or decompresses; Decompress is the default value 0.
 */
namespace Unity.IO.Compression
{
    public enum CompressionMode { Decompress, Compress }
}
