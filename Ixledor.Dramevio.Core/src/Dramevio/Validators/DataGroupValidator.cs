/*
 * Declares the save-time rules for data groups. The constructor registers three required-field
 * checks with the BaseDataValidator base, each tagged for both the Save and Goto actions, and adds
 * no whole-item logic of its own.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Interfaces.Managers;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Extensions;
	using Ixledor.Common.Lib.Helpers;

	public class DataGroupValidator : BaseDataValidator<IDataGroup>
	{
		public DataGroupValidator(IBaseBusinessObjectManager<IDataGroup> manager)
			: base(manager)
		{
			// The second argument here is a lower-case label, and the property names are written
			// in camel case as given.
			this.Add(new RequiredValidator("name", "name", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("description", "description", ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("recordType", "record type", ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
