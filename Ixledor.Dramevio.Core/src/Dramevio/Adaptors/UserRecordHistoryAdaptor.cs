/*
 * Maps user record history between its select-row DTO, its write DTO and the business object.
 * Stored numeric codes are cast to UserRecordHistoryType and DramevioTableId on the way in, and
 * back to byte and int on the way out. The three overrides share no state.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class UserRecordHistoryAdaptor : CommonWorkspaceAdaptor<IUserRecordHistory, IUserRecordHistorySelectDto, IUserRecordHistoryDto>
    {

        public override IUserRecordHistory CreateBusinessObject(IUserRecordHistorySelectDto item)
        {
            // Enum casts do not validate, so a code with no matching member still yields an enum
            // value rather than throwing.
            return new UserRecordHistory()
            {
                UserRecordHistoryType = (UserRecordHistoryType)item.UserRecordHistoryType,
                RecordId = item.RecordId,
                TableId = (DramevioTableId)item.TableId,
                RecordOrder = item.RecordOrder
            };
        }

        public override IUserRecordHistory CreateBusinessObjectFromDto(IUserRecordHistoryDto item)
        {
            // A null DTO gives back null rather than an empty business object.
            if (item == null) return null;

            // Unlike the select-row mapping above, RecordOrder is not copied here.
            return new UserRecordHistory()
            {
                UserRecordHistoryType = (UserRecordHistoryType)item.UserRecordHistoryType,
                RecordId = item.RecordId,
                TableId = (DramevioTableId)item.TableId,
            };
        }

        public override IUserRecordHistoryDto CreateDataTransferObject(IUserRecordHistory item)
        {
            // Null in, null out, matching CreateBusinessObjectFromDto.
            if (item == null) return null;

            return new Ixledor.Dramevio.DataTransferObjects.UserRecordHistoryDto()
            {
                UserRecordHistoryType = (byte)item.UserRecordHistoryType,
                RecordId = item.RecordId,
                TableId = (int)item.TableId,
            };
        }
    }
}
