using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IUserFieldValueManager : IBaseBusinessObjectManager<IUserFieldValue>
    {
        int Count { get; }
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IUserFieldValue>> WorkSpaces { get; }
            /// <summary>
        /// Searches only the items already loaded into the manager, without querying storage;
        /// returns null when Items is null or no item matches.
        /// </summary>
        IUserFieldValue GetRecordValueForUserField(int userFieldId, DramevioTableId tableId, int recordId);

        ICollection<IUserFieldValue> Select(int? userId, DramevioTableId tableId, int recordId, bool mergeToList = false);
}
}
