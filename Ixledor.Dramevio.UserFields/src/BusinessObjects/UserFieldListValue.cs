/*
 * A selectable list entry for a user field, adding default, compliance and ordering details.
 */
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class UserFieldListValue : MultiValue, IUserFieldListValue
	{
		public int UserFieldId { get; set; }
		public bool IsDefault { get; set; }
		public bool IsCompliant { get; set; }
		public int DisplayOrder { get; set; }
	}
}
