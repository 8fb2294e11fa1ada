/*
 * Links a user group to one record of a given table and carries the group's name, status and type
 * for display.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class UserGroupDataLink: CommonBusinessObject, IUserGroupDataLink
	{
		#region IUserGroupDataLink Members

		public int UserGroupId { get; set; }
		public DramevioTableId TableId { get; set; }
		public int RecordId { get; set; }
		/// <summary>
		/// Status and record type are kept as raw bytes here, not as the enums that
		/// UserGroupUserLink uses for the same details.
		/// </summary>
		public byte UserGroupRecordStatus { get; set; }
		public string UserGroupName { get; set; }
		public byte UserGroupRecordType { get; set; }

		#endregion
	}
}
