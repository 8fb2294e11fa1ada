using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
	/// <summary>
	/// Links one record in TableId to a user group. The group status and type stay raw bytes here,
	/// not enums.
	/// </summary>
	public class UserGroupDataLink: CommonBusinessObject, IUserGroupDataLink
	{
		#region IUserGroupDataLink Members

		public int UserGroupId { get; set; }
		public ItrisTableId TableId { get; set; }
		public int RecordId { get; set; }
		public byte UserGroupRecordStatus { get; set; }
		public string UserGroupName { get; set; }
		public byte UserGroupRecordType { get; set; }

		#endregion
	}
}
