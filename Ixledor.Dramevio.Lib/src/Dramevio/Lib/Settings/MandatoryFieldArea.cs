/*
 * Numbers the record areas a mandatory field rule can target, with None at 0 and the areas on 220
 * to 236, each with a Description label.
 */
using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// The the different types of column name value that a mandatory field can be associated to.
    /// </summary>
    public enum MandatoryFieldArea
    {
        [Description("None")]
        None = 0,

        /// <summary>
        /// Each area is one higher than the last, from Applicant at 220 to User at 236.
        /// </summary>
        [Description("Applicant")] Applicant = 220,
        [Description("Customer")] Customer = 221,
        [Description("Agency")] Agency = 222,
        [Description("Umbrella")] UmbrellaCompany = 223,
        [Description("Supplier")] Supplier = 224,
        [Description("Competitor")] Competitor = 225,
        [Description("Key Contact")] KeyContact = 226,
        [Description("Standard Contact")] StandardContact = 227,
        [Description("Low Level Contact")] LowLevelContact = 228,
        [Description("Permanent Job")] PermanentJob = 229,
        [Description("Contract Job")] ContractJob = 230,
        [Description("Temporary Job")] TemporaryJob = 231,
        [Description("Permanent Placement")] PermanentPlacement = 232,
        [Description("Contract Placement")] ContractPlacement = 233,
        [Description("Temporary Placement")] TemporaryPlacement = 234,
        [Description("General")] General = 235,
        [Description("User")] User = 236,
        /// <summary>
        /// Alias of UmbrellaCompany, so both are 223; only UmbrellaCompany carries the label
        /// Umbrella.
        /// </summary>
        Umbrella = UmbrellaCompany
    }
}
