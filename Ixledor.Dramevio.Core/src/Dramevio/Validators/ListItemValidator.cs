/*
 * Validates list items in two stages. The constructor registers field rules: Name within 1 and
 * 100, RecordType other than Undefined, and Comment within 0 and 300. ValidateGroup then asks
 * ListItemHelper which extra values the record type demands, and asks the manager about
 * duplicates.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
	using Ixledor.Dramevio.Lib.Common;
	using Ixledor.Common.Lib.Extensions;
	using Ixledor.Dramevio.Helpers;

	public class ListItemValidator : BaseDataValidator<IListItem>
	{
		public ListItemValidator(IListItemManager manager) : base(manager)
		{
			this.Add(new StringLengthValidator("Name", null, ValidationAction.Save | ValidationAction.Goto, 1, 100));
			this.Add(new EqualsValidator(
				"RecordType",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
				DramevioListItemRecordType.Undefined));
			// A lower bound of 0 lets Comment stay empty while capping its length at 300.
			this.Add(new StringLengthValidator("Comment", null, ValidationAction.Save | ValidationAction.Goto, 0, 300));
		}

		/// <summary>
		/// Each failure adds its own message key and checks continue. For example, a disabled
		/// default item of a type needing integer data, with IntegerData null, collects both the
		/// integer-data and the default-state messages.
		/// </summary>
		protected override bool ValidateGroup(IListItem listItem, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool result = true;

			if (ListItemHelper.IntegerDataRequired(listItem.RecordType))
			{
				if (listItem.IntegerData == null)
				{
					this.AddCustomExceptionMessage("ListItemIntegerDataInvalid", ValidationType.Invalid);
					result = false;
				}
			}

			// String data is demanded only when the type requires both string data and a value for
			// it; a string shorter than one character then fails.
			if (ListItemHelper.StringDataRequired(listItem.RecordType) &&
				ListItemHelper.StringDataValueRequired(listItem.RecordType) &&
				listItem.StringData.IsMinimumLength(1) == false)
			{
				this.AddCustomExceptionMessage("ListItemStringDataInvalid", ValidationType.Invalid);
				result = false;
			}

			if (ListItemHelper.IsColourRequired(listItem.RecordType))
			{
				if (listItem.Colour == null)
				{
					this.AddCustomExceptionMessage("ListItemColourRequired", ValidationType.Invalid);
					result = false;
				}
			}

			if (ListItemHelper.IsSystemTypeRequired(listItem.RecordType))
			{
				if (listItem.SystemType == null)
				{
					this.AddCustomExceptionMessage("ListItemSystemTypeRequired", ValidationType.Invalid);
					result = false;
				}
			}

			// An item that is marked as default and does not have Enabled status is rejected.
			if (listItem.IsDefault && listItem.RecordStatus != RecordStatus.Enabled)
			{
				this.AddCustomExceptionMessage("ListItemDefaultAndEnabledStateInvalid", ValidationType.Invalid);
				result = false;
			}

			// The cast relies on the constructor's manager being an IListItemManager; a duplicate
			// found by IsDuplicating is reported against Name.
			IListItemManager manager = (IListItemManager)this.Manager;
			if (manager.IsDuplicating(listItem))
			{
				this.AddCustomExceptionMessage("Name", ValidationType.Duplicated);
				result = false;
			}

			return result;
		}
	}
}
