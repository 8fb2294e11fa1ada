/*
 * Sets up required-field rules for KPI target records on the shared data validator base, with no
 * custom group check.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

	/// <summary>
	/// Validator for KPI targets; user, type, target value, number of weeks and start date are all
	/// required.
	/// </summary>
	public class KpiTargetValidator : BaseDataValidator<IKpiTarget>
	{
		public KpiTargetValidator(IKpiTargetManager manager)
			: base(manager)
		{
			// Each rule passes a readable label as its second argument, such as KPI Target type
			// for KpiTargetType, and every one of the five rules carries both the Save and Goto
			// flags.
			this.Add(new RequiredValidator("UserId", "User Id", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("KpiTargetType", "KPI Target type", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("TargetValue", "Target value", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("NumberOfWeeks", "Number of weeks", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("StartDate", "Start date", ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
