/*
 * Checks a meta table update with one rule: on Save and Goto its TableId must differ from
 * DramevioTableId.Undefined. It is built on a generic business object manager.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	public class MetaTableUpdateValidator : BaseDataValidator<IMetaTableUpdate>
	{
		public MetaTableUpdateValidator(IBaseBusinessObjectManager<IMetaTableUpdate> manager)
			: base(manager)
		{
			this.Add(new EqualsValidator(
				"TableId",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
				DramevioTableId.Undefined));
		}
	}
}
