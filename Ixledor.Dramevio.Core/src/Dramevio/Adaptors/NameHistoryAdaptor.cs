/*
 * Converts name history entries between select rows, transfer objects and NameHistory business
 * objects. TableId and RecordId name the record whose name changed. RecordType gives the kind of
 * change, and the name fields, EndDate and Reason describe it. All three paths copy the same nine
 * fields.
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
    /// TableId is an int and RecordType a number on the row and DTO side. They become
    /// DramevioTableId and NameChangeHistoryType on the business object side.
    /// </summary>
    public class NameHistoryAdaptor : CommonWorkspaceAdaptor<INameHistory, INameHistorySelectDto, INameHistoryDto>
    {
        /// <summary>
        /// Both enum casts are unchecked, so unlisted numbers pass through unchanged. A null item
        /// throws NullReferenceException at the first property read.
        /// </summary>
        public override INameHistory CreateBusinessObject(INameHistorySelectDto item)
        {
            return new NameHistory
                       {
                           TableId = (DramevioTableId)item.TableId,
                         RecordId = item.RecordId,
                         RecordType = (NameChangeHistoryType)item.RecordType,
                         EndDate = item.EndDate,
                         Name = item.Name,
                         FirstName = item.FirstName,
                         MiddleName = item.MiddleName,
                         LastName = item.LastName,
                         Reason = item.Reason
                           };
        }

        /// <summary>
        /// Copies the same nine fields with the same casts as the select path.
        /// </summary>
        public override INameHistory CreateBusinessObjectFromDto(INameHistoryDto item)
        {
          return new NameHistory
          {
            TableId = (DramevioTableId)item.TableId,
            RecordId = item.RecordId,
            RecordType = (NameChangeHistoryType)item.RecordType,
            EndDate = item.EndDate,
            Name = item.Name,
            FirstName = item.FirstName,
            MiddleName = item.MiddleName,
            LastName = item.LastName,
            Reason = item.Reason
          };
        }

        /// <summary>
        /// TableId goes back to int unchanged. RecordType is narrowed to byte, so it keeps its
        /// value only within 0 to 255; a RecordType of 2 is written as 2.
        /// </summary>
        public override INameHistoryDto CreateDataTransferObject(INameHistory item)
        {
          return new NameHistoryDto
          {
            TableId = (int)item.TableId,
            RecordId = item.RecordId,
            RecordType = (byte)item.RecordType,
            EndDate = item.EndDate,
            Name = item.Name,
            FirstName = item.FirstName,
            MiddleName = item.MiddleName,
            LastName = item.LastName,
            Reason = item.Reason
          };
        }
    }
}
