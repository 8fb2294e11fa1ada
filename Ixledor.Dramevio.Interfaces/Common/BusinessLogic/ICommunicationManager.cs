using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunicationManager : IBaseBusinessObjectManager<ICommunication>
    {
            /// <summary>
        /// Finds another loaded item with the same content, ignoring spaces and case. The item
        /// itself is skipped by Id. Returns null when content is null or empty.
        /// </summary>
        ICommunication ItemByContent(ICommunication communication);
        /// <summary>
        /// Saves the default entry of the given record type and system type for one record. Blank
        /// content deletes an existing default, or does nothing when there is none, and returns
        /// true in that case.
        /// </summary>
        bool CommitCommunication(DramevioTableId tableId, int recordId, int communicationMethodId, CommunicationMethodRecordType recordType, CommunicationMethodSystemType systemType, string content, string extension = null);
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
        IList<IWorkspace<ICommunication>> WorkSpaces { get; }
        ICommunication SelectFirstOrDefault(DramevioTableId tableId, int recordId, CommunicationMethodRecordType methodType);
        ICollection<ICommunication> Select(DramevioTableId tableId, int recordId);
        ICollection<ICommunication> Select(DramevioTableId? tableId = null, int? recordId = null, CommunicationMethodRecordType? recordType = null, CommunicationMethodSystemType? systemType = null);
        ICollection<ICommunication> AllDirtyItems { get; }
}
}
