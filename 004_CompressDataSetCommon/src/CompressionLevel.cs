namespace CompressDataSet.Common
{
    /// <summary>
    /// Types of compression
    /// </summary>
    public enum CompressionLevel
    {
        BestCompression,

        DefaultCompression,

        BestSpeed,

        NoCompression,

        Fastest
    }
}
