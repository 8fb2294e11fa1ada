/*
 * Describes an action on record groups for one table: the groups involved and the record ids they
 * apply to. ActionCount can be set afterwards. The inputs are copied into the message's own lists,
 * so later changes to the caller's sequences do not affect them.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class RecordGroupMediatorMessage : BaseMediatorMessage
    {
        /// <summary>
        /// A null groups or recordIdList gives an empty list instead of an error. Record ids go
        /// through the RecordIdList getter, which creates the backing list.
        /// </summary>
        public RecordGroupMediatorMessage(DramevioTableId tableId, RecordGroupMessageAction action, IEnumerable<IRecordGroup> groups, IEnumerable<int> recordIdList)
        {
            Action = action;
            TableId = tableId;

            Groups = new List<IRecordGroup>();
            if (groups != null)
            {
                foreach (var group in groups)
                {
                    Groups.Add(group);
                }
            }

            if (recordIdList != null)
            {
                foreach (var recordId in recordIdList)
                {
                    RecordIdList.Add(recordId);
                }
            }
        }

        /// <summary>
        /// Created on first read of RecordIdList, so that property never returns null.
        /// </summary>
        private List<int> _recordIdList;

        public DramevioTableId TableId { get; }
        public RecordGroupMessageAction Action { get; }
        public List<IRecordGroup> Groups { get; }

        public List<int> RecordIdList
        {
            get { return _recordIdList ?? (_recordIdList = new List<int>()); }
        }

        public int ActionCount { get; set; }

        /// <summary>
        /// With this constructor Groups starts as an empty list. TableId keeps its default value.
        /// </summary>
        public RecordGroupMediatorMessage(RecordGroupMessageAction action)
        {
            Action = action;
            Groups = new List<IRecordGroup>();
        }
        #region Convenience Methods

        /// <summary>
        /// Requires both a matching table and the id in RecordIdList. For example, a message for
        /// Job with ids 4 and 9 gives true for (Job, 9) and false for (Contact, 9).
        /// </summary>
        public bool ContainsRecordId(DramevioTableId tableId, int recordId)
        {
            return TableId == tableId && RecordIdList.IndexOf(recordId) >= 0;
        }

        /// <summary>
        /// Returns true as soon as one group has the Favorite record type, and false for an empty
        /// group list.
        /// </summary>
        public bool IncludesFavoriteGroup()
        {
            foreach (var group in Groups)
            {
                if (group.RecordType == RecordGroupRecordType.Favorite)
                {
                    return true;
                }
            }
            return false;
        }
        
        #endregion
    }
}
