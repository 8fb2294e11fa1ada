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
    }
}
