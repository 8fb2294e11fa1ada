using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IComplianceVerificationHistory : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the value of the UserFieldValueId field.
        /// </summary>
        int UserFieldValueId { get; set; }
        /// <summary>
        /// Gets or sets the value of the VerificationStatus field.
        /// </summary>
        ComplianceVerificationStatus VerificationStatus { get; set; }
        /// <summary>
        /// Gets or sets the value of the Notes field.
        /// </summary>
        string Notes { get; set; }
    }
}
