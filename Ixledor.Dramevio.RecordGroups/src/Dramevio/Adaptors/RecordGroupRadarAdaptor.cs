/*
 * Converts record group radars between a select DTO, a business object and a plain DTO by copying
 * properties into a new object, with no checks. The select DTO supplies eight fields. Both plain
 * DTO conversions copy only four, so a business object sent out to a DTO and read back comes back
 * without its table, view time and notification data.
 */
#region Using...
using System.Linq;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
#endregion // using ...

namespace Ixledor.Dramevio.Adaptors
{
  /// <summary>
  /// Converts <see cref="IRecordGroupRadar" /> business objects to and from their data transfer objects.
  /// </summary>
	public class RecordGroupRadarAdaptor : CommonWorkspaceAdaptor<IRecordGroupRadar, IRecordGroupRadarSelectDto, IRecordGroupRadarDto>
	{
		#region implemented abstract members of CommonWorkspaceAdaptor

		/// <inheritdoc/>
		public override IRecordGroupRadar CreateBusinessObject(IRecordGroupRadarSelectDto item)
		{
			// RadarMode and TableId are cast straight to their enums. C# does not check such
			// casts, so a number with no named member passes through as is instead of failing.
			return new RecordGroupRadar()
			{
				RecordGroupId = item.RecordGroupId,
				RadarMode = (RecordGroupRadarType)item.RadarMode,
				Definition = item.Definition,
				LastRunDateTime = item.LastRunDateTime,
				TableId = (DramevioTableId)item.TableId,
				LastViewedDateTime = item.LastViewedDateTime,
				RadarNotificationEnabled = item.RadarNotificationEnabled,
				RadarNotificationId = item.RadarNotificationId,
			};
		}

		/// <inheritdoc/>
		public override IRecordGroupRadar CreateBusinessObjectFromDto(IRecordGroupRadarDto item)
		{
			// Only the four fields the plain DTO holds are copied. TableId, LastViewedDateTime and
			// both notification fields are not set here.
			return new RecordGroupRadar
			{
				RecordGroupId = item.RecordGroupId,
				RadarMode = (RecordGroupRadarType)item.RadarMode,
				Definition = item.Definition,
				LastRunDateTime = item.LastRunDateTime,
			};
		}

		/// <inheritdoc/>
		public override IRecordGroupRadarDto CreateDataTransferObject(IRecordGroupRadar item)
		{
			// RadarMode becomes a byte again, the reverse of the cast in
			// CreateBusinessObjectFromDto, so these four fields survive a round trip.
			return new RecordGroupRadarDto
			{
				RecordGroupId = item.RecordGroupId,
				RadarMode = (byte)item.RadarMode,
				Definition = item.Definition,
				LastRunDateTime = item.LastRunDateTime,
			};
		}
		#endregion // implemented abstract members of CommonWorkspaceAdaptor
	}
}
