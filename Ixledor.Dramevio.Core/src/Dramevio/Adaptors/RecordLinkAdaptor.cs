/*
 * Converts record links between the select DTO, the RecordLink business object and the save DTO. A
 * link joins a linked record to a target record, each given by a table id and record id, and
 * carries a RecordLinkRecordType, notes and an IsPrimary flag. The select path also copies the
 * linked person's contact details for display: title and names, email address, telephone number,
 * job title and company name.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRecordLink, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordLinkSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordLinkDto>
	{
		public override IRecordLink CreateBusinessObject(IRecordLinkSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordLink
			{
				RecordType = (RecordLinkRecordType)item.RecordType,
				LinkedTableId = (DramevioTableId)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId,
				TargetTableId = (DramevioTableId)item.TargetTableId,
				TargetRecordId = item.TargetRecordId,
				Notes = item.Notes,
				IsPrimary = item.IsPrimary,
				LinkedPersonTitle = item.LinkedPersonTitle,
				LinkedPersonFirstName = item.LinkedPersonFirstName,
				LinkedPersonMiddleName = item.LinkedPersonMiddleName,
				LinkedPersonLastName = item.LinkedPersonLastName,
				EmailAddress = item.EmailAddress,
				TelephoneNumber = item.TelephoneNumber,
				JobTitle = item.JobTitle,
				CompanyName = item.CompanyName
			};
		}

		/// <summary>
		/// Only the seven stored link fields are set here, so the linked person's details stay at
		/// their defaults. CreateDataTransferObject writes back the same seven fields and none of
		/// the display fields.
		/// </summary>
		public override IRecordLink CreateBusinessObjectFromDto(IRecordLinkDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordLink
			{
				RecordType = (RecordLinkRecordType)item.RecordType,
				LinkedTableId = (DramevioTableId)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId,
				TargetTableId = (DramevioTableId)item.TargetTableId,
				TargetRecordId = item.TargetRecordId,
				Notes = item.Notes,
				IsPrimary = item.IsPrimary
			};
		}

		/// <summary>
		/// RecordType is narrowed to byte, so only values from 0 to 255 round-trip unchanged. Both
		/// table ids leave as int.
		/// </summary>
		public override IRecordLinkDto CreateDataTransferObject(IRecordLink item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RecordLinkDto
			{
				RecordType = (byte)item.RecordType,
				LinkedTableId = (int)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId,
				TargetTableId = (int)item.TargetTableId,
				TargetRecordId = item.TargetRecordId,
				Notes = item.Notes,
				IsPrimary = item.IsPrimary
			};
		}
	}
}
