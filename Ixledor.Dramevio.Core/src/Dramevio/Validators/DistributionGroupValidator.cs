/*
 * Checks a distribution group on Save and Goto: RecordType must be present, and Name must keep
 * within length bounds of 1 and 100.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

	public class DistributionGroupValidator : BaseDataValidator<IDistributionGroup>
	{
		public DistributionGroupValidator(IDistributionGroupManager manager)
			: base(manager)
		{
			// A null second argument passes no custom message text for this rule.
			this.Add(new RequiredValidator("RecordType", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new StringLengthValidator("Name", null, ValidationAction.Save | ValidationAction.Goto, 1, 100));
		}
	}
}
