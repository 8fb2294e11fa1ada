using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyApplicantRecordLinkSelectDto : IAgencyApplicantRecordLinkDto
    {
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
