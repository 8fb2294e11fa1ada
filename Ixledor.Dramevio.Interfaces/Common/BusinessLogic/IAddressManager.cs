using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IAddressManager : IBaseBusinessObjectManager<IAddress>
    {
            /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
        IAddress SelectFirst(int id);
        IList<IWorkspace<IAddress>> WorkSpaces { get; }
        IWorkspace<IAddress> SingleWorkspace { get; }
        ICollection<IAddress> AllDirtyItems { get; }
}
}
