/*
 * Manages per-packet folders under the application's outgoing Outlook folder: GetOutputDir creates
 * a folder named by a new GUID and returns only that name, which SaveOutlookEmailPacket then takes
 * to write the packet inside that folder.
 */
using System;
using System.IO;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;

namespace Ixledor.Dramevio.Services
{
  public class EmailService : IEmailService
  {
    /// <summary>
    /// Each call returns a fresh GUID and stores nothing.
    /// </summary>
    public Guid GetGroupId()
    {
      return Guid.NewGuid();
    }

    public string GetOutputDir()
    {
      return CreateOutlookSubDir();
    }

    public bool SaveOutlookEmailPacket(string emailPacket, string outputDir)
    {
      if (outputDir != null)
      {
        // The folder name doubles as the file name, so name abc gives abc/abc.json under the
        // outgoing folder, and that folder must already exist.
        File.WriteAllText(Path.Combine(GetOutlookDirPath(outputDir), outputDir + ".json"), emailPacket);
      }
      return false;
    }

    public string GetOutlookDirPath(string guidDir)
    {
      return Path.Combine(IoC.Resolve<IApplicationDataManager>().OutlookOutgoingFolderPath, guidDir);
    }

    private string CreateOutlookSubDir()
    {
      var fullPath = Guid.NewGuid().ToString();

      // CreateDirectory builds the full path under the outgoing folder, but only the GUID name is
      // returned to the caller.
      Directory.CreateDirectory(GetOutlookDirPath(fullPath));

      return fullPath;
    }
  }
}
