using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary> a business object implementing the IComplianceVerificationHistory interface </summary>
    public class ComplianceVerificationHistory: CommonBusinessObject, IComplianceVerificationHistory
    {
        /// <summary>
        /// Gets or sets the value of the UserFieldValueId field.
        /// </summary>
        public int UserFieldValueId
        {
            // Each entry holds a verification status for one user field value. UserFieldValueId is
            // required, and AssociatedUserFieldValueId is null when no second value is linked.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the VerificationStatus field.
        /// </summary>
        public ComplianceVerificationStatus VerificationStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the Notes field.
        /// </summary>
        public string Notes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the AssociatedUserFieldValueId field.
        /// </summary>
        public int? AssociatedUserFieldValueId
        {
            get;
            set;
        }

        /// <summary>Gets or sets the user field id.</summary>
        ///
        /// <value>The identifier of the user field.</value>
        public int UserFieldId { get; set; }

    }
}
