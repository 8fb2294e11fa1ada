/*
 * Checks change-tracking log entries before commit. The constructor registers per-field checks on
 * the record, table and change type, and ValidateGroup adds a rule over the before and after
 * values.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	public class ChangeTrackingLogValidator : BaseDataValidator<IChangeTrackingLog>
	{
		public ChangeTrackingLogValidator(IBaseBusinessObjectManager<IChangeTrackingLog> manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("RecordId"));
			this.Add(new EqualsValidator("TableId", DramevioTableId.None));
			this.Add(new EqualsValidator("ChangeType", ChangeTrackingLogChangeType.None));
		}

		#region Validation Methods

		/// <summary>
		/// Validates a grouped set of fields.
		/// </summary>
		protected override bool ValidateGroup(IChangeTrackingLog item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			// Passes only when at least one of the four before/after values is set. An entry with
			// none of them fails here without adding a message.
			return
				(item.OriginalRecordId.HasValue || item.NewRecordId.HasValue || item.OriginalValue != null || item.NewValue != null);
		}

		#endregion
	}
}
