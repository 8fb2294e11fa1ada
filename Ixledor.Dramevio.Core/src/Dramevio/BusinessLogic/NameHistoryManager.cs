/*
 * Manages name-history entries, each tying a first, middle and last name and a reason to a record
 * in a given table. Reads call the DAO inside the base class's RunToAdaptor and RunToListAdaptor
 * helpers, and AddPersonsName writes through an insert workspace and returns what its Commit
 * reports. Every constructor ends in the four-argument one, which hands the DAO, adaptor, option
 * mode and user proxy to the base and then sets the NameHistory table id. Validation comes from
 * the GetDataValidator override.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Binds the base manager to INameHistory, its concrete NameHistory class and two DTO
    /// interfaces, which must match the type arguments of any adaptor passed in.
    /// </summary>
    public class NameHistoryManager : BaseBusinessObjectManager<INameHistory,
                                                              NameHistory,
                                                              INameHistorySelectDto,
                                                              INameHistoryDto>,
                                    INameHistoryManager
    {
        /// <summary>
        /// Typed reference to the same DAO given to the base, so the name-history queries
        /// SelectFirst(id) and the two-filter Select can be called without casting.
        /// </summary>
        private INameHistoryDao _dao;

        /// <summary>
        /// The chained constructor has already set _dao. The body then sets it again from the
        /// base's Dao property, and that cast throws InvalidCastException if Dao is not an
        /// INameHistoryDao.
        /// </summary>
        public NameHistoryManager()
            : this(new NameHistoryDao(),
                   new NameHistoryAdaptor()) { _dao = (INameHistoryDao)Dao; }

        /// <summary>
        /// Builds a DAO over the given data proxy and a new adaptor and forwards the option mode;
        /// no user proxy is passed, so the base receives null for it.
        /// </summary>
        public NameHistoryManager(IDataProxy dataProxy = null,
                                  ManagerOptionMode? managerOptionMode = null)
            : this(new NameHistoryDao(dataProxy),
                   new NameHistoryAdaptor(),
                   managerOptionMode) { _dao = (INameHistoryDao)Dao; }

        /// <summary>
        /// Same as the previous overload but also forwards the user proxy to the base.
        /// </summary>
        public NameHistoryManager(IUserProxy userProxy = null,
                                  IDataProxy dataProxy = null,
                                  ManagerOptionMode? managerOptionMode = null)
            : this(new NameHistoryDao(dataProxy),
                   new NameHistoryAdaptor(),
                   managerOptionMode,
                   userProxy) { _dao = (INameHistoryDao)Dao; }

        public NameHistoryManager(INameHistoryDao dao,
                                  ICommonWorkspaceAdaptor<INameHistory,
                                                          INameHistorySelectDto,
                                                          INameHistoryDto> adaptor = null,
                                  ManagerOptionMode? managerOptionMode = null,
                                  IUserProxy userProxy = null)
            : base(dao,
                   adaptor,
                   managerOptionMode,
                   userProxy)
        {
            _dao = dao;
            // The base's TableId is an int, so the enum value is cast; it is set after the base
            // constructor has run.
            TableId = (int)DramevioTableId.NameHistory;
        }

        /// <summary>
        /// The DAO query is wrapped in a lambda, so the base helper decides when it runs, and the
        /// helper's result is returned unchanged.
        /// </summary>
        public INameHistory SelectFirst(int id) { return RunToAdaptor(() => _dao.SelectFirst(id)); }

        /// <summary>
        /// Both filters are nullable and go to the DAO in the same order; what a null filter does
        /// is left to the DAO query.
        /// </summary>
        public ICollection<INameHistory> Select(int? recordId = null,
                                                 int? tableId = null) { return RunToListAdaptor(() => _dao.Select(recordId,
                                                                                                                  tableId)); }

        /// <summary>
        /// Nothing is checked or trimmed here, so null or empty name parts and reason reach the new
        /// item exactly as given.
        /// </summary>
        public bool AddPersonsName(int recordId,
                                   DramevioTableId tableId,
                                   string firstName,
                                   string middleName,
                                   string lastName,
                                   string reason)
        {
            // The workspace comes from the base and carries a new Item, which must be filled
            // before Commit.
            var nameHistoryWorkspace = CreateWorkSpaceForInsert();
            nameHistoryWorkspace.Item.RecordId = recordId;
            nameHistoryWorkspace.Item.TableId = tableId;
            nameHistoryWorkspace.Item.FirstName = firstName;
            nameHistoryWorkspace.Item.MiddleName = middleName;
            nameHistoryWorkspace.Item.LastName = lastName;
            nameHistoryWorkspace.Item.Reason = reason;

            // The bool from Commit is this method's only report of success or failure.
            return nameHistoryWorkspace.Commit();
        }

        /// <summary>
        /// A new validator is built on each call and given this manager.
        /// </summary>
        protected override IBaseDataValidator<INameHistory> GetDataValidator() { return new NameHistoryValidator(this); }
    }
}
