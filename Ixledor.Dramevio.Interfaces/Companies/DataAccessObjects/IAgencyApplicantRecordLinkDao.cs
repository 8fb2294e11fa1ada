using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface IAgencyApplicantRecordLinkDao : IBaseDataAccessObject<IAgencyApplicantRecordLinkDto>
    {
        /// <summary>
        /// Selects an AgencyApplicantRecordLinkSelectDto
        /// </summary>
        /// <param name="id">Id of the AgencyApplicantRecordLink to be retrieved</param>
        IAgencyApplicantRecordLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Selects a list of AgencyApplicantRecordLinks
        /// </summary>
        /// <param name="statusListItemId">StatusListItemId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="jobFunctionListItemId">JobFunctionListItemId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="companyId">CompanyId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="suppliedCompanyContactId">SuppliedCompanyContactId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="isCurrent">isCurrent of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="jobId">Job Id</param>
        /// <param name="receivedFromDate">Received from date</param>
        /// <param name="receivedToDate">Received to date</param>
        ICollection<IAgencyApplicantRecordLinkSelectDto> Select(int? statusListItemId, int? jobFunctionListItemId, int? companyId, int? suppliedCompanyContactId, bool isCurrent, int? jobId, DateTime? receivedFromDate, DateTime? receivedToDate);
    }
}
