/*
 * Describes file-to-file encryption and decryption with a privateKey string, plus a check for
 * whether a file is encrypted.
 */
namespace Ixledor.Common.Lib.Infrastructure.File
{
 public interface IFileEncryption
 {
  bool IsEncrypted(string pathAndFileName);
  
  void EncryptFile(string sourcePathAndFileName, string destinationPathAndFileName, string privateKey);
  
  void DecryptFile(string sourcePathAndFileName, string destinationPathAndFileName, string privateKey);
 }
}
