using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Processes data to and from the DTO layer for expenses.
    /// </summary>
    public class ExpenseManager : BaseBusinessObjectManager<IExpense, Expense, IExpenseSelectDto, IExpenseDto>, IExpenseManager
    {        
        /// <summary>
        /// Assigned in every constructor so the expense-specific queries below can reach the DAO
        /// without casting the base Dao each time.
        /// </summary>
        private readonly IExpenseDao _dao;        

        /// <summary>
        /// Constructor.  Creates a new Expense Manager object.
        /// </summary>
        public ExpenseManager() : this(new ExpenseDao(), new ExpenseAdaptor(), ManagerOptionMode.Standalone)
        {
            // Runs after the chained constructor, which has already set _dao to the same DAO, so
            // both routes leave the field set.
            _dao = (IExpenseDao)Dao;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dao">The class used to create the DAO associated with the manager.</param>
        /// <param name="adaptor">The class used to create the adaptor associated with this manager.</param>
        /// <param name="managerOptionMode">The current mode of the manager.</param>
        /// <param name="userProxy">The object of UserProxy containing User data.</param>
        public ExpenseManager(IExpenseDao dao, ICommonWorkspaceAdaptor<IExpense, IExpenseSelectDto, IExpenseDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {            
            _dao = dao;
            // Set after the base constructor runs, so any use of TableId inside the base
            // constructor would not see this value.
            TableId = 59;
        }

        /// <summary>
        /// Gets a particular expense.
        /// </summary>
        /// <param name="id">The Primary Key Id</param>
        /// <returns>Expense Object</returns>
        public IExpense SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Gets a list of expenses based on the selection criteria.
        /// </summary>
        /// <param name="placementId">Placement Id</param>
        /// <param name="companyId">Company Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="isUninvoiced">is UnInvoiced or not</param>
        /// <param name="isUnpaid">is Unpaid or not</param>
        /// <returns>Collection of Expense</returns>
        public ICollection<IExpense> Select(int? placementId, int? companyId, int? personId, bool isUninvoiced,bool isUnpaid)
        {            
            // retainItemState is false, so the result reflects the freshly loaded rows rather than
            // any state kept on items from an earlier load.
            return RunToListAdaptor(() => _dao.Select(placementId, companyId, personId,  isUninvoiced, isUnpaid), false);
        }

        /// <summary>
        /// Delete a record with the provided place Id
        /// </summary>
        /// <param name="placementId">The placement Id to delete</param>
        /// <returns>True if delete was successful</returns>
        public bool DeleteByPlacementId(int placementId)
        {
            return _dao.DeleteByPlacementId(placementId);
        }

        /// <summary>
        /// Update item document property based on selected item id
        /// </summary>
        /// <param name="id">Selected item id</param>
        public void UpdateDocumentForItemById(int id)
        {
            //Get details of item from database
            IExpense expenseDto = SelectFirst(id);

            //Get original item from current items collection.
            //This will make sure that any pending updated are not ignored including Document.
            //Where as if serialized items are used these updates are ignored and document will sent to database which will overwrite UI details.
            IExpense currentExpenseDto = ItemById(id);

            //Do a clone structure copy, so the original reference is not lost
            currentExpenseDto.CloneCopy(expenseDto, false);
            // Documents is assigned again after CloneCopy so the stored documents reach the
            // in-memory item whatever CloneCopy copies.
            currentExpenseDto.Documents = expenseDto.Documents;
        }

        /// <summary>
        /// Updated the Invoiced Date for the specified Placements and updates they item in the Items collection
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="invoicedDate"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool BulkUpdateInvoicedDate(IEnumerable<int> idList, DateTime? invoicedDate, int modifiedUserId)
        {
            // Materialised once so the DAO call and the loop below read the same ids, and a lazy
            // sequence is not enumerated twice.
            IEnumerable<int> idArray = idList is int[] ? (int[])idList : idList.ToArray();
            // The database is updated first; if that fails the method returns false and no
            // in-memory item is touched.
            if (!_dao.BulkUpdateInvoicedDate(ListHelper.ConvertIntListToCommaString(idArray), invoicedDate, modifiedUserId))
                return false;

            foreach (int id in idArray)
            {
                IExpense item = ItemById(id);
                // Ids not loaded into Items are skipped; the database row is still updated.
                if (item != null)
                {
                    item.InvoicedDate = invoicedDate;
                    // Keeps the cached item's modified time in step with the bulk database update.
                    item.ModifiedDateTime = GetLatestDateTime();
                }
            }
            return true;
        }

        /// <summary>
        /// Toggles the processed state of expense and commits
        /// </summary>
        /// <param name="item">IExpense item to be processed</param>
        /// <returns>whether the commit was successful</returns>
        public bool ToggleProcessedState(IExpense item)
        {
            // Reloads the expense so the toggle is based on the stored InvoicedDate rather than on
            // the caller's possibly stale copy. If the row no longer exists, nothing is changed
            // and false is returned.
            IExpense refreshedExpense = SelectFirst(item.Id);
            if (refreshedExpense == null)
                return false;
            // Merges the fresh copy into Items before the workspace is opened, so the workspace
            // edits the current state.
            MergeItem(refreshedExpense);

            IWorkspace<IExpense> workspace = CreateWorkSpaceForModification(refreshedExpense);
            // The invoiced date acts as the processed flag. A set date is cleared, and a null date
            // becomes today. For example, an expense invoiced on any earlier day flips back to
            // unprocessed.
            workspace.Item.InvoicedDate = workspace.Item.InvoicedDate != null ? null : DateTime.Today;
            return workspace.Commit(true);
        }

        /// <summary>
        /// Gets the IsPlacementValueUpdated value from Expense Dao object
        /// </summary>
        public bool IsPlacementValueUpdated
        {
            // Passes straight through to the DAO, so the flag's lifetime and who resets it are
            // governed by the DAO instance.
            get { return _dao.IsPlacementValueUpdated; }
            set { _dao.IsPlacementValueUpdated = value; }
        }

        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>Returns the specific validator.</returns>
        protected override IBaseDataValidator<IExpense> GetDataValidator()
        {
            return new ExpenseValidator(this);
        }
    }
}
