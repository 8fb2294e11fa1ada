using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyApplicantRecordLinkDto : ICommonDataTransferObject
    {
        /// <summary>
        /// Gets or sets Agency CompanyId value.
        /// </summary>
        /// <value>Agency CompanyId data value.</value>
        int AgencyCompanyId { get; set; }
        /// <summary>
        /// Gets or sets PersonId value.
        /// </summary>
        /// <value>PersonId data value.</value>
        int PersonId { get; set; }
        /// <summary>
        /// Gets or sets JobId value.
        /// </summary>
        /// <value>JobId data value.</value>
        int? JobId { get; set; }
        /// <summary>
        /// Gets or sets the ReceivedDate value.
        /// </summary>
        /// <value>ReceivedDate data value.</value>
        DateTime ReceivedDate { get; set; }
        /// <summary>
        /// Gets or sets the Released value.
        /// </summary>
        /// <value>Released data value.</value>
        DateTime? ReleasedDate { get; set; }
        /// <summary>
        /// Gets or sets the StatusListItemId value.
        /// </summary>
        /// <value>StatusListItemId data value.</value>
        int? StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the JobFunctionListItemId value.
        /// </summary>
        /// <value>JobFunctionListItemId data value.</value>
        int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Notes value.
        /// </summary>
        /// <value>Notes data value.</value>
        string Notes { get; set; }
        /// <summary>
        /// Gets or sets Supplied CompanyContactId value.
        /// </summary>
        /// <value>Supplied CompanyContactId data value.</value>
        int? SuppliedCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets Agency TierDetailId value.
        /// </summary>
        /// <value>Agency TierDetailId data value.</value>
        int? AgencyTierDetailId { get; set; }
        /// <summary>
        /// Gets or sets the Status value.
        /// </summary>
        /// <value>Status data value.</value>
        byte Status { get; set; }
    }
}
