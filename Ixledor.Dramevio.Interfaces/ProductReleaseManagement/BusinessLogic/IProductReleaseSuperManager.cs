using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic
{
    public interface IProductReleaseSuperManager
    {
        IProductReleaseManager ProductReleaseManager { get; }

        IProductReleaseFileManager ProductReleaseFileManager { get; }

        /// <summary>
        /// The version the connected database is at.
        /// </summary>
        IxledorVersion CurrentDatabaseVersion { get; }

        /// <summary>
        /// Downloads the launcher's installer to the file path; true when the file is there
        /// afterwards.
        /// </summary>
        bool DownloadLauncherMsi(string filePath);
    }
}
