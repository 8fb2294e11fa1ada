/*
 * Converts list entries for CommonWorkspaceAdaptor in three directions: a select row into a
 * ListItem, a transfer object into a ListItem, and a ListItem back into a ListItemDto. Each
 * direction copies the same eleven fields one to one. Only the record type changes form, as a
 * number on the row and DTO side and an enum on the business object side.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Maps list entries between the select row, the transfer object and the business object. The
    /// record type is stored as an int and used as DramevioListItemRecordType.
    /// </summary>
    public class ListItemAdaptor : CommonWorkspaceAdaptor<IListItem, IListItemSelectDto, IListItemDto>
    {
        /// <summary>
        /// Builds a new ListItem from a select row. The enum cast is unchecked, so a RecordType
        /// number with no named DramevioListItemRecordType member still passes through as that
        /// number. A null item throws NullReferenceException at the first property read.
        /// </summary>
        public override IListItem CreateBusinessObject(IListItemSelectDto item)
        {
            return new ListItem()
                       {
                           ParentId = item.ParentId, 
                           RecordType = (DramevioListItemRecordType)item.RecordType, 
                           SystemType = item.SystemType, 
                           Name = item.Name, 
                           Colour = item.Colour, IntegerData = item.IntegerData, StringData=item.StringData, DisplayOrder = item.DisplayOrder, Comment = item.Comment, IsDefault = item.IsDefault, IsAssignable = item.IsAssignable
                       };
        }

        /// <summary>
        /// Copies the same eleven fields as the select path. A ListItem built from a DTO therefore
        /// matches one built from a select row with the same values.
        /// </summary>
        public override IListItem CreateBusinessObjectFromDto(IListItemDto item)
        {
            return new ListItem()
            {
                ParentId = item.ParentId,
                RecordType = (DramevioListItemRecordType)item.RecordType,
                SystemType = item.SystemType,
                Name = item.Name,
                Colour = item.Colour,
                IntegerData = item.IntegerData,
                StringData = item.StringData,
                DisplayOrder = item.DisplayOrder,
                Comment = item.Comment,
                IsDefault = item.IsDefault,
                IsAssignable = item.IsAssignable
            };
        }

        /// <summary>
        /// Mirrors CreateBusinessObjectFromDto, turning the enum back into an int. For example, a
        /// RecordType of 3 becomes (DramevioListItemRecordType)3 on the way in and is written here
        /// as 3 again.
        /// </summary>
        public override IListItemDto CreateDataTransferObject(IListItem item)
        {
            return new ListItemDto()
            {
                ParentId = item.ParentId,
                RecordType = (int)item.RecordType,
                SystemType = item.SystemType,
                Name = item.Name,
                Colour = item.Colour,
                IntegerData = item.IntegerData,
                StringData = item.StringData,
                DisplayOrder = item.DisplayOrder,
                Comment = item.Comment,
                IsDefault = item.IsDefault,
                IsAssignable = item.IsAssignable
            };
        }
    }
}
