using System.Linq;
using System.Text;

namespace Ixledor.Common.Lib.Infrastructure.Mime
{
    /// <summary>
    /// Tells an image's file type from its leading bytes; anything else is a plain binary file.
    /// </summary>
    public static class MimeTypesHelper
    {
        private static readonly MimeFileType Binary = new MimeFileType("bin");

        private static readonly (byte[] Signature, MimeFileType FileType)[] Signatures =
        {
            (new byte[] { 0xFF, 0xD8, 0xFF }, new MimeFileType("jpg")),
            (new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new MimeFileType("png")),
            (Encoding.ASCII.GetBytes("GIF8"), new MimeFileType("gif")),
            (Encoding.ASCII.GetBytes("BM"), new MimeFileType("bmp")),
            (new byte[] { 0x49, 0x49, 0x2A, 0x00 }, new MimeFileType("tif")),
            (new byte[] { 0x4D, 0x4D, 0x00, 0x2A }, new MimeFileType("tif"))
        };

        public static MimeFileType GetFileType(byte[] bytes)
        {
            var match = Signatures.FirstOrDefault(s => bytes != null && bytes.Length >= s.Signature.Length && bytes.Take(s.Signature.Length).SequenceEqual(s.Signature));
            return match.FileType ?? Binary;
        }
    }
}
