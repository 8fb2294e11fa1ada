using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunicationDao : IBaseDataAccessObject<ICommunicationDto>
    {
            /// <summary>
        /// Returns the first Communication based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ICommunicationSelectDto SelectFirst(int id);
        /// <summary>
        /// Narrow overload of Select that sends only the content filter to the same procedure; the
        /// list is passed as one string and not split here.
        /// </summary>
        ICollection<ICommunicationSelectDto> SelectByContent(string searchContentList);
        /// <summary>
        /// Returns the Communication Selected for a record based on the given params
        /// </summary>
        ICommunicationSelectDto SelectFirstOrDefault(int tableId, int recordId, int methodType);
        /// <summary>
        /// Returns a collection of Communication's based on the given params
        /// </summary>
        /// <returns></returns>
        ICollection<ICommunicationSelectDto> Select(int? tableId = null, int? recordId = null, byte? recordType = null, int? systemType = null, string searchContentList = null, string tableIdRecordIdList = null);
    }
}
