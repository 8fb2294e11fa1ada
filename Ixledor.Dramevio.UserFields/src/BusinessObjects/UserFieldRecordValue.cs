using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Represents a UserField and it's associated value (if any) for a specific record. 
	/// </summary>
	public class UserFieldRecordValue : CommonBusinessObject, IUserFieldRecordValue
	{
		public IPermissionSet UserPermission { get; set; }

		public IUserField UserField { get; set; }

		public IUserFieldValue Value { get; set; }
		
		/// <summary>
		/// A field with no stored value for the record has a null Value.
		/// </summary>
		public bool HasValue => Value != null;

		public int? ValueId => Value?.Id;

		public bool IsMandatory { get; set; }

		/// <summary>
		/// Needs both the field's own flag and the user's permission; a missing permission set does
		/// not block removal. UserField must be set before this is read.
		/// </summary>
		public bool CanRemove => UserField.CanRemove && (UserPermission?.CanRemoveOrDelete ?? true);
	}
}
