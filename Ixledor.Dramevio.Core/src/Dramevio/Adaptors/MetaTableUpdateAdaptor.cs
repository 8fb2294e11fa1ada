/*
 * Converts records of when a table was last updated, and by whom, between select rows, transfer
 * objects and MetaTableUpdate business objects. All three paths copy the same four fields. Only
 * TableId changes form, as an int on the row and DTO side and a DramevioTableId on the business
 * object side.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The three overrides mirror each other field for field, so a MetaTableUpdate converted to a
    /// DTO and back holds the same four values.
    /// </summary>
    public class MetaTableUpdateAdaptor : CommonWorkspaceAdaptor<IMetaTableUpdate, IMetaTableUpdateSelectDto, IMetaTableUpdateDto>
    {
        /// <summary>
        /// The int TableId is cast to DramevioTableId without checking, so unknown table numbers
        /// pass through.
        /// </summary>
        public override IMetaTableUpdate CreateBusinessObject(IMetaTableUpdateSelectDto item)
        {
            return new MetaTableUpdate()
                       {
                           TableId = (DramevioTableId)item.TableId, 
                           UserId = item.UserId, 
                           LastUpdateDateTime = item.LastUpdateDateTime, 
                           SystemType = item.SystemType
                       };
        }

        /// <summary>
        /// Copies the same fields as the select path with the same unchecked TableId cast. A null
        /// item throws NullReferenceException.
        /// </summary>
        public override IMetaTableUpdate CreateBusinessObjectFromDto(IMetaTableUpdateDto item)
        {
          return new MetaTableUpdate()
          {
            TableId = (DramevioTableId)item.TableId,
            UserId = item.UserId,
            LastUpdateDateTime = item.LastUpdateDateTime,
            SystemType = item.SystemType
          };
        }

        /// <summary>
        /// TableId is written back as an int. For example, a DramevioTableId with value 7 becomes
        /// 7, keeping the number read in by either create method.
        /// </summary>
        public override IMetaTableUpdateDto CreateDataTransferObject(IMetaTableUpdate item)
        {
            return new MetaTableUpdateDto()
            {
                TableId = (int)item.TableId,
                UserId = item.UserId,
                LastUpdateDateTime = item.LastUpdateDateTime,
                SystemType = item.SystemType
            };
        }
    }
}
