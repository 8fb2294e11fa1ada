using System.IO;
using System.IO.Compression;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Common.Lib.Infrastructure.Compression
{
    /// <summary>
    /// GZip compression, pack version Two.
    /// </summary>
    public class GZipCompressor : Compressor
    {
        public GZipCompressor(bool usePackHeader = false)
            : base(BinaryData.PackVersion.Two, usePackHeader)
        {
        }

        public override string EncodingType => "gzip";

        protected override Stream CreateCompressionStream(Stream output)
        {
            return new GZipStream(output, CompressionLevel.Optimal, true);
        }

        protected override Stream CreateDecompressionStream(Stream input)
        {
            return new GZipStream(input, CompressionMode.Decompress, true);
        }
    }
}
