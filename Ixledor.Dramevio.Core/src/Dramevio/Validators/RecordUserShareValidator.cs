using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the RecordUserShare validator
	/// </summary>
	public class RecordUserShareValidator:BaseDataValidator<IRecordUserShare>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="RecordUserShareValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public RecordUserShareValidator(IRecordUserShareManager manager)
			: base(manager)
		{
			// A share needs a record, a user, a real access level and a table; None is not
			// accepted for either enum.
			Add(new RequiredValidator("RecordId"));
			Add(new RequiredValidator("UserId"));
			Add(new EqualsValidator("AccessLevel", UserPermissionLevel.None));
			Add(new EqualsValidator("TableId", DramevioTableId.None));
		}
		#endregion
	}
}
