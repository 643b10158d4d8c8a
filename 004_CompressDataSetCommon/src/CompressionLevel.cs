using System.Runtime.Serialization.Formatters.Binary;

namespace CompressDataSet.Common
{
    /// <summary>
    /// Types of compression
    /// </summary>
    public enum CompressionLevel
    {
        /// <summary>
        /// Implicit value 0, so default(CompressionLevel) is this member.
        /// </summary>
        BestCompression,

        DefaultCompression,

        BestSpeed,

        /// <summary>
        /// Values follow declaration order; reordering members renumbers them.
        /// </summary>
        NoCompression,

        Fastest
    }
}
