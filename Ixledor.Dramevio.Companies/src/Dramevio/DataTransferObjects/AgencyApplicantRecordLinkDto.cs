using System;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Defines the object, used to transfer data between application and database, for Agency Applicant Record Links.
    /// </summary>
    public class AgencyApplicantRecordLinkDto
        : CommonDataTransferObject
        , IAgencyApplicantRecordLinkDto
    {

        /// <summary>
        /// Gets or sets Agency CompanyId value.
        /// </summary>
        /// <value>Agency CompanyId data value.</value>
        public int AgencyCompanyId { get; set; }

        /// <summary>
        /// Gets or sets Supplied CompanyContactId value.
        /// </summary>
        /// <value>Supplied CompanyContactId data value.</value>
        public int? SuppliedCompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets Agency TierDetailId value.
        /// </summary>
        /// <value>Agency TierDetailId data value.</value>
        public int? AgencyTierDetailId { get; set; }

        /// <summary>
        /// Gets or sets PersonId value.
        /// </summary>
        /// <value>PersonId data value.</value>
        public int PersonId { get; set; }

        /// <summary>
        /// Gets or sets JobId value.
        /// </summary>
        /// <value>JobId data value.</value>
        public int? JobId { get; set; }

        /// <summary>
        /// Gets or sets the ReceivedDate value.
        /// </summary>
        /// <value>ReceivedDate data value.</value>
        public DateTime ReceivedDate { get; set; }

        /// <summary>
        /// Gets or sets the Released value.
        /// </summary>
        /// <value>Released data value.</value>
        public DateTime? ReleasedDate { get; set; }

        /// <summary>
        /// Gets or sets the StatusListItemId value.
        /// </summary>
        /// <value>StatusListItemId data value.</value>
        public int? StatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the JobFunctionListItemId value.
        /// </summary>
        /// <value>JobFunctionListItemId data value.</value>
        public int? JobFunctionListItemId { get; set; }

        /// <summary>
        /// Gets or sets the Status value.
        /// </summary>
        /// <value>Status data value.</value>
        public byte Status { get; set; }

        /// <summary>
        /// Gets or sets the Notes value.
        /// </summary>
        /// <value>Notes data value.</value>
        public string Notes { get; set; }
    }
}
