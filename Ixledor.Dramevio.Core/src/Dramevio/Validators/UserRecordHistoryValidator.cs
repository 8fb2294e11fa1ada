/*
 * Validates user record history entries on update and delete: the table id and the history type
 * must not be None, and a record id is required.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Validators
{
	public class UserRecordHistoryValidator: BaseDataValidator<IUserRecordHistory>
	{
		public UserRecordHistoryValidator(IUserRecordHistoryManager manager): base(manager)
		{
			// This EqualsValidator overload takes no second name argument and receives the
			// forbidden values as a list, unlike the single-value form used by the other
			// validators.
			Add(new EqualsValidator("TableId", ValidationAction.Update | ValidationAction.Delete,
			                        EqualValidationOption.NotEqual, new List<object> { DramevioTableId.None }, false, false));
			Add(new RequiredValidator("RecordId", null, ValidationAction.Update | ValidationAction.Delete, false, false));
			Add(new EqualsValidator("UserRecordHistoryType", ValidationAction.Update | ValidationAction.Delete,
			                        EqualValidationOption.NotEqual, new List<object> { UserRecordHistoryType.None }, false, false));
		}
	}
}
