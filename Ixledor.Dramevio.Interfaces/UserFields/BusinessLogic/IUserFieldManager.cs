using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IUserFieldManager : IBaseBusinessObjectManager<IUserField>
    {
            bool IsDuplicateName(IUserField item, IUserFieldManager duplicationManager = null);
        bool CheckForDuplicateMergeFieldName(IUserField item);
        event EventHandler<DataActionEventArgs<IUserField>> AfterDataAction;
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
        void AddItems(IEnumerable<IUserField> items);
}
}
