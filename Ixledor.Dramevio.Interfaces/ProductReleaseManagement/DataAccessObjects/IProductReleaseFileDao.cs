using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects
{
    public interface IProductReleaseFileDao : IBaseDataAccessObject<IProductReleaseFileDto>
    {
        /// <summary>
        /// The files of a release, by type. The parameters are named as the managers pass them: the
        /// DAO sends productReleaseFileId as the procedure's id, loadProductReleaseFiles as
        /// includeAllFiles and each type flag as its ...FileTypeOnly parameter.
        /// </summary>
        ICollection<IProductReleaseFileSelectDto> Select(
            int? productReleaseFileId = null,
            int productReleaseId = 0,
            bool includeData = false,
            bool loadProductReleaseFiles = false,
            bool launchConfigurationFiles = false,
            bool dacpac = false,
            bool thirdPartyComponents = false,
            bool installer = false,
            string fileNameList = null);
    }
}
