using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunicationLinkDao : IBaseDataAccessObject<ICommunicationLinkDto>
    {
            ICollection<ICommunicationLinkSelectDto> SelectByContent(int communicationRecordType, bool canReceiveSms, string contentItemList, string tableIdList, string excludedCommunicationIdList);
        /// <summary>
        /// Returns the first CommunicationLink based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ICommunicationLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Moves the links for one table from one record to another in a single procedure call; the
        /// result is whatever ExecuteNonQuery reports for that call.
        /// </summary>
        bool MoveToRecord(int tableId, int fromRecordId, int toRecordId, int userId);
        /// <summary>
        /// Only the link Id is sent; which other links lose their default flag is left entirely to
        /// ip_CommunicationDefaultUpdate.
        /// </summary>
        bool SetAsDefault(int communicationLinkId);
        /// <summary>
        /// A null maxRows is sent as a null parameter, and the procedure decides whether that means
        /// no row limit.
        /// </summary>
        ICollection<ICommunicationLinkSelectDto> SelectCommunicationLinkForCompanyContactEmailAddress(int companyId, int? maxRows);
        /// <summary>
        /// Returns a collection of CommunicationLink's based on the given params
        /// </summary>
        /// <returns></returns>
        ICollection<ICommunicationLinkSelectDto> Select(int? id, int? communicationId, int? tableId, int? recordId);
    }
}
