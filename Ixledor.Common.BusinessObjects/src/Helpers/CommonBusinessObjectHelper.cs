/*
 * Extension method that clears an object's id and all creator and modifier audit details, so it
 * can be stored again as a new active record.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Helpers
{
	public static class CommonBusinessObjectHelper
	{
		public static void InitialiseAuditInformation(this ICommonBusinessObject obj, int newId = 0)
		{
			obj.Id = 0;
			obj.CreatedDateTime = null;
			obj.ModifiedDateTime = null;
			obj.CreatedUserId = null;
			obj.ModifiedUserId = null;
			obj.CreatedUserFirstName = null;
			obj.CreatedUserLastName = null;
			obj.ModifiedUserFirstName = null;
			obj.ModifiedUserLastName = null;
			// The status is reset as well, so a previously deleted or inactive object comes back
			// as active.
			obj.RecordStatus = RecordStatus.ActiveRecord;
		}
	}
}
