/*
 * Converts user field values between a select DTO, a writable DTO and the IUserFieldValue business
 * object, as a CommonWorkspaceAdaptor. Reading a select DTO fills in the stored value together
 * with the field's definition, permission and compliance details. The writable DTO carries only
 * the value columns, so the other two conversions map just those. Integer table, data type and
 * status codes are cast to and from their enums.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Adaptors
{
	public class UserFieldValueAdaptor : CommonWorkspaceAdaptor<IUserFieldValue, IUserFieldValueSelectDto, IUserFieldValueDto>
	{
		/// <summary>
		/// Builds a full business object from one select row: first the value columns, then the
		/// user field's own settings and permission flags. A null VerificationStatus is cast from
		/// 0, so a row with no verification record gets whichever ComplianceVerificationStatus
		/// member has value 0. DocumentData is passed to XmlDataHelper.MapXmlData to produce the
		/// Documents collection.
		/// </summary>
		public override IUserFieldValue CreateBusinessObject(IUserFieldValueSelectDto item)
		{
			return new UserFieldValue
			{
				UserFieldId = item.UserFieldId,
				TableId = (DramevioTableId) item.TableId,
				RecordId = item.RecordId,
				Comment = item.Comment,
				DecimalValue = item.DecimalValue,
				IntegerValue = item.IntegerValue,
				BoolValue = item.BoolValue,
				DateTimeValue = item.DateTimeValue,
				StringValue = item.StringValue,
				TextValue = item.TextValue,
				DateValue = item.DateValue,
				TimeValue = item.TimeValue,
				AssociatedRecordId = item.AssociatedRecordId,
				UserFieldListValueId = item.UserFieldListValueId,
				EndDateValue = item.EndDateValue,

				// UserField properties
				Name = item.Name,
				MergeFieldName = item.MergeFieldName,
				Description = item.Description,
				DataType = (DramevioDataType) item.DataType,
				CompliantDurationDays = item.CompliantDurationDays,
				IsDocumentRequired = item.IsDocumentRequired,
				IsListValue = item.IsListValue,
				IsMergeField = item.IsMergeField,
				BooleanTrueText = item.BooleanTrueText,
				BooleanFalseText = item.BooleanFalseText,
				CompliantLevel = (CompliantLevel?) item.CompliantLevel,
				CanView = item.CanView,
				CanAssign = item.CanAssign,
				CanModify = item.CanModify,
				CanRemove = item.CanRemove,
				CanViewAttachment = item.CanViewAttachment,
				CanModifyAttachment = item.CanModifyAttachment,
				AssociatedTableId = (DramevioTableId?) item.AssociatedTableId,
				AssociatedRecordName = item.AssociatedRecordName,
				ComplianceVerificationHistoryId = item.ComplianceVerificationHistoryId,
				VerificationStatus = (ComplianceVerificationStatus) (item.VerificationStatus ?? 0),
				RequiresVerification = item.RequiresVerification,
				IsListValueCompliant = item.IsListValueCompliant,
				CompliantBooleanValue = item.CompliantBooleanValue,
				PermissionGroupId = item.PermissionGroupId,
				Documents = XmlDataHelper.MapXmlData<IDocument>(item.DocumentData)
			};
		}

		/// <summary>
		/// Maps only the value columns of the writable DTO. Name, data type, permission flags,
		/// compliance settings and documents keep their defaults on the new UserFieldValue, and
		/// AssociatedTableId is not read here.
		/// </summary>
		public override IUserFieldValue CreateBusinessObjectFromDto(IUserFieldValueDto item)
		{
			return new UserFieldValue
			{
				UserFieldId = item.UserFieldId,
				TableId = (DramevioTableId) item.TableId,
				RecordId = item.RecordId,
				Comment = item.Comment,
				DecimalValue = item.DecimalValue,
				IntegerValue = item.IntegerValue,
				BoolValue = item.BoolValue,
				DateTimeValue = item.DateTimeValue,
				StringValue = item.StringValue,
				TextValue = item.TextValue,
				DateValue = item.DateValue,
				TimeValue = item.TimeValue,
				AssociatedRecordId = item.AssociatedRecordId,
				UserFieldListValueId = item.UserFieldListValueId,
				EndDateValue = item.EndDateValue
			};
		}

		/// <summary>
		/// Builds the DTO for saving and is the reverse of the method above. A null BoolValue is
		/// written as false, so the DTO cannot tell an unset bool from false. Enums are cast back
		/// to int, and AssociatedTableId stays nullable, so a missing associated table remains
		/// null.
		/// </summary>
		public override IUserFieldValueDto CreateDataTransferObject(IUserFieldValue item)
		{
			return new UserFieldValueDto
			{
				UserFieldId = item.UserFieldId,
				TableId = (int) item.TableId,
				RecordId = item.RecordId,
				Comment = item.Comment,
				DecimalValue = item.DecimalValue,
				IntegerValue = item.IntegerValue,
				BoolValue = item.BoolValue ?? default,
				DateTimeValue = item.DateTimeValue,
				StringValue = item.StringValue,
				TextValue = item.TextValue,
				DateValue = item.DateValue,
				TimeValue = item.TimeValue,
				AssociatedTableId = (int?) item.AssociatedTableId,
				AssociatedRecordId = item.AssociatedRecordId,
				UserFieldListValueId = item.UserFieldListValueId,
				EndDateValue = item.EndDateValue
			};
		}
	}
}
