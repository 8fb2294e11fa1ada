/*
 * Converts records that pair a radar id with a user id and an Enabled flag between a select DTO, a
 * business object and a plain DTO. Each of the three overrides copies the same three properties
 * one to one, with no casts or checks.
 */
#region Using...
using System.Linq;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
#endregion // using ...

namespace Ixledor.Dramevio.Adaptors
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
			// The select DTO holds no more fields than the plain DTO, so this method and
			// CreateBusinessObjectFromDto build equal objects from equal values.
			return new RecordGroupRadarNotificationLink
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};
		}

		/// <inheritdoc/>
		public override IRecordGroupRadarNotificationLink CreateBusinessObjectFromDto(IRecordGroupRadarNotificationLinkDto item)
		{
			// A null item throws NullReferenceException on the first property read, because the
			// method does not test for null.
			return new RecordGroupRadarNotificationLink
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};
		}

		/// <inheritdoc/>
		public override IRecordGroupRadarNotificationLinkDto CreateDataTransferObject(IRecordGroupRadarNotificationLink item)
		{
			// Copying back the same three fields means a conversion from business object to DTO
			// and back loses nothing.
			return new RecordGroupRadarNotificationLinkDto
			{
				RecordGroupRadarId = item.RecordGroupRadarId,
				UserId = item.UserId,
				Enabled = item.Enabled,
			};
		}

		#endregion // implemented abstract members of CommonWorkspaceAdaptor
	}
}
