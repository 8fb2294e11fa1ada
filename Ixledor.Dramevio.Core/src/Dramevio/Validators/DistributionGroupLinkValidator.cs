/*
 * Requires a distribution group link to name its group, its table and its record. The constructor
 * registers all three required checks against the given link manager, each for the Save and Goto
 * actions.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
	public class DistributionGroupLinkValidator : BaseDataValidator<IDistributionGroupLink>
	{
		public DistributionGroupLinkValidator(IDistributionGroupLinkManager manager)
			: base(manager)
		{
			// Here the second argument carries a full message sentence, where other validators
			// pass a short label or null.
			this.Add(new RequiredValidator("DistributionGroupId", "DistributionGroupId is required", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("TableId", "TableId is required", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("RecordId", "RecordId is required", ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
