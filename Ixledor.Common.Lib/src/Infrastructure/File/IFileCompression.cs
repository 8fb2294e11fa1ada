/*
 * Describes compressing bytes and converting bytes to and from BZip2 Base64 strings.
 */
namespace Ixledor.Common.Lib.Infrastructure.File
{
 public interface IFileCompression
 {
  byte[] Compress(byte[] source);
  
  byte[] FromBZip2Base64String(string source);
  
  string ToBZip2Base64String(byte[] source);
 }
}
