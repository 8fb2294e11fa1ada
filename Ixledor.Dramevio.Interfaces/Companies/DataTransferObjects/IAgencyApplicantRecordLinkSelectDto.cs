using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyApplicantRecordLinkSelectDto : ICommonDataTransferObject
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
        /// Gets or sets the LinkStatusName value.
        /// </summary>
        /// <value>LinkStatusName data value.</value>
        string LinkStatusName { get; set; }
        /// <summary>
        /// Gets or sets the CompanyName value.
        /// </summary>
        /// <value>CompanyName data value.</value>
        string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the ContactTitle value.
        /// </summary>
        /// <value>ContactTitle data value.</value>
        string ContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the ContactFirst value.
        /// </summary>
        /// <value>ContactFirstName data value.</value>
        string ContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the ContactMiddleValue.
        /// </summary>
        /// <value>ContactMiddleName data value.</value>
        string ContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the ContactLastValue.
        /// </summary>
        /// <value>ContactLastName data value.</value>
        string ContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the PersonTitle value.
        /// </summary>
        /// <value>PersonTitle data value.</value>
        string PersonTitle { get; set; }
        /// <summary>
        /// Gets or sets the PersonFirstName value.
        /// </summary>
        /// <value>PersonFirstName data value.</value>
        string PersonFirstName { get; set; }
        /// <summary>
        /// Gets or sets the PersonMiddleName value.
        /// </summary>
        /// <value>PersonMiddleName data value.</value>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the PersonLastName value.
        /// </summary>
        /// <value>PersonLastName data value.</value>
        string PersonLastName { get; set; }
        /// <summary>
        /// Gets or sets the TypeName value.
        /// </summary>
        /// <value>TypeName data value.</value>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets the JobTitle value.
        /// </summary>
        /// <value>JobTitle data value.</value>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the PersonStatusName value.
        /// </summary>
        /// <value>PersonStatusName data value.</value>
        string PersonStatusName { get; set; }
        /// <summary>
        /// Gets or sets the Status value.
        /// </summary>
        /// <value>Status data value.</value>
        byte Status { get; set; }
        /// <summary>
        /// Gets or sets the HasBeenSubmitted value.
        /// </summary>
        /// <value>HasBeenSubmitted data value.</value>
        bool HasBeenSubmitted { get; set; }
        /// <summary>
        /// Gets or sets the HasBeenInterviewed value.
        /// </summary>
        /// <value>HasBeenInterviewed data value.</value>
        bool HasBeenInterviewed { get; set; }
        /// <summary>
        /// Gets or sets the HasJobOffers value.
        /// </summary>
        /// <value>HasJobOffers data value.</value>
        bool HasJobOffers { get; set; }
        /// <summary>
        /// Gets or sets the HasActivePlacements value.
        /// </summary>
        /// <value> HasActivePlacements data value.</value>
        bool HasActivePlacements { get; set; }
}
}
