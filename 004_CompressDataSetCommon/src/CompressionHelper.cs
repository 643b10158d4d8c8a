using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace CompressDataSet.Common
{
    /// <summary>
    /// Deflates and inflates byte arrays (a serialized DataSetSurrogate on its way to or from the web service).
    /// </summary>
    public class CompressionHelper
    {
        private readonly int level;

        public CompressionHelper() : this(CompressionLevel.DefaultCompression)
        {
        }

        public CompressionHelper(CompressionLevel level)
        {
            switch (level)
            {
                case CompressionLevel.BestCompression: this.level = Deflater.BEST_COMPRESSION; break;
                case CompressionLevel.BestSpeed:
                case CompressionLevel.Fastest: this.level = Deflater.BEST_SPEED; break;
                case CompressionLevel.NoCompression: this.level = Deflater.NO_COMPRESSION; break;
                default: this.level = Deflater.DEFAULT_COMPRESSION; break;
            }
        }

        public byte[] CompressToBytes(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            using (DeflaterOutputStream zip = new DeflaterOutputStream(ms, new Deflater(level)))
            {
                zip.Write(data, 0, data.Length);
            }
            return ms.ToArray();
        }

        public byte[] DecompressToBytes(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            using (InflaterInputStream zip = new InflaterInputStream(new MemoryStream(data)))
            {
                zip.CopyTo(ms);
            }
            return ms.ToArray();
        }
    }
}
