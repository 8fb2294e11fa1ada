/*
 * Registers the checks for a link between a company attribute and a record, with no group rule
 * beyond what the base validator applies.
 */
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company attribute information.
    /// </summary>
    public class CompanyAttributeLinkValidator
        : BaseDataValidator<ICompanyAttributeLink>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company attribute link manager.</param>
        public CompanyAttributeLinkValidator(ICompanyAttributeLinkManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("CompanyAttributeId"));
            // TableId and RecordId are each registered as required, so a link that lacks either
            // one is flagged even when CompanyAttributeId is set.
            Add(new RequiredValidator("TableId"));
            Add(new RequiredValidator("RecordId"));
        }

        #endregion
    }
}
