#region Using...
using System.Linq;
using Ixledor.Itris.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib;
using Ixledor.Itris.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Itris.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Itris.DataTransferObjects;
#endregion // using ...

namespace Ixledor.Itris.Adaptors
{
  /// <summary>
  /// Converts <see cref="IRecordGroupRadarNotificationLink" /> business objects to and from their data transfer objects.
  /// </summary>
	public class RecordGroupRadarNotificationLinkAdaptor : CommonWorkspaceAdaptor<IRecordGroupRadarNotificationLink, IRecordGroupRadarNotificationLinkSelectDto, IRecordGroupRadarNotificationLinkDto>
	{
		#region implemented abstract members of CommonWorkspaceAdaptor

		/// <inheritdoc/>
		public override IRecordGroupRadarNotificationLink CreateBusinessObject(IRecordGroupRadarNotificationLinkSelectDto item)
		{
			// All three mappings copy the same three fields, so a field added to the link has to
			// be added to each of them.
			var result = new RecordGroupRadarNotificationLink
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};

			return result;
		}

		/// <inheritdoc/>
		public override IRecordGroupRadarNotificationLink CreateBusinessObjectFromDto(IRecordGroupRadarNotificationLinkDto item)
		{
			var result = new RecordGroupRadarNotificationLink
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};

			return result;
		}

		/// <inheritdoc/>
		public override IRecordGroupRadarNotificationLinkDto CreateDataTransferObject(IRecordGroupRadarNotificationLink item)
		{
			var result = new RecordGroupRadarNotificationLinkDto
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};

			return result;
		}

		#endregion // implemented abstract members of CommonWorkspaceAdaptor
	}
}
