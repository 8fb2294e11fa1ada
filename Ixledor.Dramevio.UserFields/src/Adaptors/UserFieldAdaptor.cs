/*
 * Converts user field definitions between the row shape returned by reads, the editable transfer
 * shape and the UserField business object, and keeps no state between calls. Reads go through
 * CreateBusinessObject, which also unpacks table associations and list values from XML text
 * columns. Edits that arrive as transfer objects go through CreateBusinessObjectFromDto, which
 * copies only the configurable settings. CreateDataTransferObject turns a business object back
 * into the transfer shape, narrowing the enums to numbers.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class UserFieldAdaptor : CommonWorkspaceAdaptor<IUserField, IUserFieldSelectDto, IUserFieldDto>
    {
        /// <summary>
        /// Audit names, RecordCount, RowNumber, AssignedCount and the compliance options id are
        /// copied only on this path. TableAssociations and ListValues are built by parsing the
        /// RecordTableAssociationData and ListValueData XML strings with XmlDataHelper.MapXmlData,
        /// so a field read this way already carries its list values.
        /// </summary>
        public override IUserField CreateBusinessObject(IUserFieldSelectDto item)
        {
            return new UserField
            {
                Name = item.Name,
                MergeFieldName = item.MergeFieldName,
                DataType = (DramevioDataType) item.DataType,
                PermissionGroupId = item.PermissionGroupId,
                InputControl = item.InputControl,
                Description = item.Description,
                MinimumRange = item.MinimumRange,
                MaximumRange = item.MaximumRange,
                BooleanTrueText = item.BooleanTrueText,
                BooleanFalseText = item.BooleanFalseText,
                DefaultValue = item.DefaultValue,
                IsListValue = item.IsListValue,
                AssociatedTableId = (DramevioTableId?) item.AssociatedTableId,
                IsMergeField = item.IsMergeField,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName,
                IsPublished = item.IsPublished,
                MergeFieldFormat = item.MergeFieldFormat,
                RecordCount = item.RecordCount,
                RowNumber = item.RowNumber,
                AssignedCount = item.AssignedCount,
                UserFieldComplianceOptionsId = item.UserFieldComplianceOptionsId,
                TableAssociations = XmlDataHelper.MapXmlData<IRecordTableAssociation>(item.RecordTableAssociationData),
                ListValues = XmlDataHelper.MapXmlData<IUserFieldListValue>(item.ListValueData)
            };
        }

        /// <summary>
        /// Copies only the editable settings. Audit names, counts, table associations and list
        /// values are not read here, so they keep whatever UserField starts with. The cast to the
        /// nullable DramevioTableId leaves a null table id as null.
        /// </summary>
        public override IUserField CreateBusinessObjectFromDto(IUserFieldDto item)
        {
            return new UserField
            {
                Name = item.Name,
                MergeFieldName = item.MergeFieldName,
                DataType = (DramevioDataType) item.DataType,
                InputControl = item.InputControl,
                Description = item.Description,
                PermissionGroupId = item.PermissionGroupId,
                MinimumRange = item.MinimumRange,
                MaximumRange = item.MaximumRange,
                BooleanTrueText = item.BooleanTrueText,
                BooleanFalseText = item.BooleanFalseText,
                DefaultValue = item.DefaultValue,
                IsListValue = item.IsListValue,
                AssociatedTableId = (DramevioTableId?) item.AssociatedTableId,
                IsMergeField = item.IsMergeField,
                IsPublished = item.IsPublished,
                MergeFieldFormat = item.MergeFieldFormat
            };
        }

        /// <summary>
        /// DataType is narrowed to a byte, and TableIdList is taken from TableIdListAsString.
        /// CanView, TableIdList and UpdateAssociatedPermissionGroups are written into the transfer
        /// object, but CreateBusinessObjectFromDto does not read them back.
        /// </summary>
        public override IUserFieldDto CreateDataTransferObject(IUserField item)
        {
            // AssociatedTableId is checked for null before the cast because casting an empty
            // nullable enum straight to int throws. With the check, a missing table id travels as
            // null and a set one travels as its int value.
            return new UserFieldDto
            {
                Name = item.Name,
                MergeFieldName = item.MergeFieldName,
                DataType = (byte) item.DataType,
                InputControl = item.InputControl,
                Description = item.Description,
                CanView = item.CanView,
                PermissionGroupId = item.PermissionGroupId,
                MinimumRange = item.MinimumRange,
                MaximumRange = item.MaximumRange,
                BooleanTrueText = item.BooleanTrueText,
                BooleanFalseText = item.BooleanFalseText,
                DefaultValue = item.DefaultValue,
                IsListValue = item.IsListValue,
                AssociatedTableId = item.AssociatedTableId == null ? null : (int) item.AssociatedTableId,
                IsMergeField = item.IsMergeField,
                IsPublished = item.IsPublished,
                MergeFieldFormat = item.MergeFieldFormat,
                TableIdList = item.TableIdListAsString,
                UpdateAssociatedPermissionGroups = item.UpdateAssociatedPermissionGroups
            };
        }
    }
}
