using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the Setting validator
	/// </summary>
	public class SettingValidator : BaseDataValidator<ISetting>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public SettingValidator(ISettingManager manager)
			: base(manager)
		{
			// SettingType and DataType must not be None, and SettingId is required.
			Add(new EqualsValidator("SettingType", SettingType.None));
			Add(new RequiredValidator("SettingId"));
			Add(new EqualsValidator("DataType", DramevioDataType.None));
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
		protected override bool ValidateGroup(ISetting item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			//validate for 'setting' type
			if (item.SettingType == SettingType.Staff)
			{
				// A staff setting must belong to a SystemAdmin record with a positive RecordId; a
				// null, zero or negative id fails.
				if (item.TableId != DramevioTableId.SystemAdmin || item.RecordId == null || item.RecordId <= 0)
				{
					AddCustomExceptionMessage("RecordId");
					isValid = false;
				}
			}
			return isValid;
		}
		#endregion
	}
}
