using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic
{
    public interface IProductReleaseFileManager : IBaseBusinessObjectManager<IProductReleaseFile>
    {
        /// <summary>
        /// Without a file id, installers are listed without their data. With a file id, only that
        /// installer is asked for and its data is loaded.
        /// </summary>
        ICollection<IProductReleaseFile> SelectInstallers(int productReleaseId, int? productReleaseFileId = null);

        ICollection<IProductReleaseFile> SelectLaunchConfigurationFiles(int productReleaseId);

        /// <summary>
        /// File names are sent to the DAO as one string joined by pipes. For example
        /// {"a.dll","b.exe"} becomes "a.dll|b.exe", so a name that itself contains '|' is split in
        /// two.
        /// </summary>
        ICollection<IProductReleaseFile> SelectByFileNameList(int productReleaseId, bool includeData, ICollection<string> fileNameList);

        /// <summary>
        /// Without includeData only the components' names are read.
        /// </summary>
        ICollection<IProductReleaseFile> SelectThirdPartyComponents(int productReleaseId, bool includeData = false);
    }
}
