using System.IO;
using System.IO.Compression;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Common.Lib.Infrastructure.Compression
{
    /// <summary>
    /// Deflate compression, pack version One.
    /// </summary>
    public class DeflateCompressor : Compressor
    {
        public DeflateCompressor(bool usePackHeader = false)
            : base(BinaryData.PackVersion.One, usePackHeader)
        {
        }

        public override string EncodingType => "deflate";

        protected override Stream CreateCompressionStream(Stream output)
        {
            return new DeflateStream(output, CompressionLevel.Optimal, true);
        }

        protected override Stream CreateDecompressionStream(Stream input)
        {
            return new DeflateStream(input, CompressionMode.Decompress, true);
        }
    }
}
