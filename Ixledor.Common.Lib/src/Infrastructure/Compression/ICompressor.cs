/*
 * Describes stream-to-stream compression with asynchronous compress and decompress steps. It also
 * exposes an encoding type, an optional PackVersion and a pack-header flag.
 */
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using System.IO;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.Compression
{
    public interface ICompressor
    {
        string EncodingType { get; }

        PackVersion? PackVersion { get; }

        bool UsePackHeader { get; }

        Task Compress(Stream source, Stream destination);

        Task Decompress(Stream source, Stream destination);
    }
}
