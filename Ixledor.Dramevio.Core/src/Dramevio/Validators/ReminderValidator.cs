using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the Reminder validator
	/// </summary>
	public class ReminderValidator:BaseDataValidator<IReminder>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="ReminderValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public ReminderValidator(IReminderManager manager)
			: base(manager)
		{
			// The option must be chosen, so ReminderOption.None is rejected.
			Add(new EqualsValidator("ReminderOption", ReminderOption.None));

		}
		#endregion


		#region -------------------------------------------------- Protected methods --------------------------------------------------
		/// <summary>
		/// Validates the group.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
		/// <param name="isCommit">if set to <c>true</c> [commit].</param>
		/// <returns></returns>
		protected override bool ValidateGroup(IReminder item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			// Only the DateTime option needs a date, and it must be later than DateTime.MinValue,
			// which is what an unset date holds. This check adds no message of its own.
			return item.ReminderOption != ReminderOption.DateTime || item.ReminderDateTime > System.DateTime.MinValue;
		}
		#endregion
	}
}
