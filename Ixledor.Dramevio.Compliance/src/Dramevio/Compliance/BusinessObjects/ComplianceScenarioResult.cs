using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary> a business object implementing the IComplianceScenarioResult interface </summary>
    public class ComplianceScenarioResult: IComplianceScenarioResult
    {
        /// <summary>
        /// Gets or sets the value of the CompliantCount field.
        /// </summary>
        public int CompliantCount
        {
            // Each count is an independent total for one outcome. MaxComplianceLevel starts at
            // CompliantLevel.Missing rather than the enum's zero value, so a result with nothing
            // recorded reports Missing.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RequiresVerificationCount field.
        /// </summary>
        public int RequiresVerificationCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the PartialCount field.
        /// </summary>
        public int PartialCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the NonCompliantCount field.
        /// </summary>
        public int NonCompliantCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the MissingCount field.
        /// </summary>
        public int MissingCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the PartialComplianceDate field.
        /// </summary>
        public DateTime? PartialComplianceDate
        {
            // Stays null unless assigned.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the MaxComplianceLevel field.
        /// </summary>
        public CompliantLevel MaxComplianceLevel { get; set; } = CompliantLevel.Missing;
    }
}
