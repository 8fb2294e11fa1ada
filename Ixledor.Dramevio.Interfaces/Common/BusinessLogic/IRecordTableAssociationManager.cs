using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IRecordTableAssociationManager : IBaseBusinessObjectManager<IRecordTableAssociation>
    {
            /// <summary>
        /// Found whether an association record is found.
        /// </summary>
        /// <param name="recordTableId">The main record table id.</param>
        /// <param name="recordId">The main record id.</param>
        /// <param name="associatedTableId">The associated table id.</param>
        /// <param name="extendedType">Optional - specific extended type to look for.</param>
        /// <returns>True if found, otherwise false.</returns>
        bool IsAssociatedToRecord(DramevioTableId recordTableId, int recordId, DramevioTableId associatedTableId, RecordTableAssociationExtendedType? extendedType = null);
        /// <summary>
        /// Determines whether any items exist for a specified table
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <datecreated>2018-08-07</datecreated>
        bool HasItemsForTableId(DramevioTableId tableId);
        /// <summary>
        /// Determines whether the manager has loaded by table identifier.
        /// </summary>
        /// <param name="tableId">The table identifier.</param>
        /// <returns>
        /// True if has already loaded otherwise false
        /// </returns>
        /// <datecreated>2018-08-09</datecreated>
        bool HasLoadedByTableId(DramevioTableId tableId);
        /// <summary>
        /// Select all RecordTableAssociation items by table id.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated>
        ICollection<IRecordTableAssociation> SelectByTableId(DramevioTableId tableId);
        /// <summary>
        /// Select the association items for a selected record
        /// </summary>
        /// <param name="recordId">The record id.</param>
        /// <param name="tableId">The table id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated>
        ICollection<IRecordTableAssociation> AssociationsForRecord(int recordId, DramevioTableId tableId);
        /// <summary>
        /// Update all the associations for a specific record
        /// </summary>
        /// <param name="recordTableId">The record table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="associatedItems">The associated items id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated>
        bool UpdateAssociationsForRecord(DramevioTableId recordTableId, int recordId, IEnumerable<IRecordTableAssociationPair> associatedItems);
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);

        IRecordTableAssociation FirstOrDefault(Func<IRecordTableAssociation, bool> predicate);
}
}
