using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Defines the object, used to transfer data between select for Agency Applicant Record Link data.
    /// </summary>
    public class AgencyApplicantRecordLinkSelectDto
        : AgencyApplicantRecordLinkDto
        , IAgencyApplicantRecordLinkSelectDto
    {
        #region Properties.

        /// <summary>
        /// Gets or sets the CompanyName value.
        /// </summary>
        /// <value>CompanyName data value.</value>
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the LinkStatusName value.
        /// </summary>
        /// <value>LinkStatusName data value.</value>
        public string LinkStatusName { get; set; }

        /// <summary>
        /// Gets or sets the PersonTitle value.
        /// </summary>
        /// <value>PersonTitle data value.</value>
        public string PersonTitle { get; set; }

        /// <summary>
        /// Gets or sets the PersonFirstName value.
        /// </summary>
        /// <value>PersonFirstName data value.</value>
        public string PersonFirstName { get; set; }

        /// <summary>
        /// Gets or sets the PersonMiddleName value.
        /// </summary>
        /// <value>PersonMiddleName data value.</value>
        public string PersonMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the PersonLastName value.
        /// </summary>
        /// <value>PersonLastName data value.</value>
        public string PersonLastName { get; set; }

        /// <summary>
        /// Gets or sets the ContactTitle value.
        /// </summary>
        /// <value>ContactTitle data value.</value>
        public string ContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the ContactFirst value.
        /// </summary>
        /// <value>ContactFirstName data value.</value>
        public string ContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the ContactMiddleValue.
        /// </summary>
        /// <value>ContactMiddleName data value.</value>
        public string ContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the ContactLastValue.
        /// </summary>
        /// <value>ContactLastName data value.</value>
        public string ContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the TypeName value.
        /// </summary>
        /// <value>TypeName data value.</value>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the JobTitle value.
        /// </summary>
        /// <value>JobTitle data value.</value>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the PersonStatusName value.
        /// </summary>
        /// <value>PersonStatusName data value.</value>
        public string PersonStatusName { get; set; }

        /// <summary>
        /// Gets or sets the HasBeenSubmitted value.
        /// </summary>
        /// <value>HasBeenSubmitted data value.</value>
        public bool HasBeenSubmitted { get; set; }

        /// <summary>
        /// Gets or sets the HasBeenInterviewed value.
        /// </summary>
        /// <value>HasBeenInterviewed data value.</value>
        public bool HasBeenInterviewed { get; set; }

        /// <summary>
        /// Gets or sets the HasJobOffers value.
        /// </summary>
        /// <value>HasJobOffers data value.</value>
        public bool HasJobOffers { get; set; }

        /// <summary>
        /// Gets or sets the HasActivePlacements value.
        /// </summary>
        /// <value> HasActivePlacements data value.</value>
        public bool HasActivePlacements { get; set; }

        #endregion  
    }
}
