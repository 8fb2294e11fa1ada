/*
 * Base for stream compressors. Subclasses supply the compression and decompression streams, and
 * this class copies data through them asynchronously. When built with a pack header, Compress
 * writes the PackHeader bytes uncompressed ahead of the compressed body. Decompress checks for
 * those bytes and skips them, so the decompression stream reads from just after them.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Infrastructure.Compression
{
    public abstract class Compressor : ICompressor
    {
        protected readonly byte[] PackHeaderBytes;

        public System.Nullable<PackVersion> PackVersion { get; private set; }

        public bool UsePackHeader { get; private set; }

        /// <summary>
        /// Header-less form: PackHeaderBytes and PackVersion stay null.
        /// </summary>
        protected Compressor()
        {
            UsePackHeader = false;
        }
        protected Compressor(PackVersion packVersion, bool usePackHeader)
        {
            if (usePackHeader)
            {
                var packHeader = new PackHeader(PackType.Compression, packVersion);
                PackHeaderBytes = packHeader.Bytes;
            }
            PackVersion = packVersion;
            UsePackHeader = usePackHeader;
        }

        protected virtual Task Copy(Stream input, Stream output)
        {
            return input.CopyToAsync(output);
        }

        public virtual Task Compress(Stream source, Stream destination)
        {
            if (UsePackHeader)
            {
                // Written straight to destination, ahead of the compression stream, so PackHeader
                // can read it without decompressing anything.
                destination.Write(PackHeaderBytes,0, PackHeaderBytes.Length);
            }

            var compressed = CreateCompressionStream(destination);

            // The compression stream is disposed only after the copy ends, which flushes its last
            // block into destination. Unwrap returns the copy task itself, so its faults reach the
            // caller.
            return Copy(source, compressed)
                .ContinueWith(task => { compressed.Dispose(); return task; }).Unwrap();
        }

        public virtual Task Decompress(Stream source, Stream destination)
        {
            if (UsePackHeader)
            {
                // Reads header-length bytes from the start of source. On a mismatch the position
                // is reset, which needs a seekable source, and the whole stream is decompressed.
                var bytes = source.ToBytes(0, PackHeaderBytes.Length);
                if (!bytes.SequenceEqual(PackHeaderBytes))
                {
                    Log.Warning("PackHeaderBytes was expected at Decompress");

                    // No pack header was found, so restore our position to the start
                    source.Position = 0;
                }
            }

            var decompressed = CreateDecompressionStream(source);

            return Copy(decompressed, destination)
                .ContinueWith(task => { decompressed.Dispose(); return task; }).Unwrap();
        }

        public abstract string EncodingType { get; }
        protected abstract Stream CreateCompressionStream(Stream output);
        protected abstract Stream CreateDecompressionStream(Stream input);
    }
}
