/*
 * Manages the permission-override log, whose one query here is a Select with five optional
 * filters, run inside the base's list helper. Constructors follow the same chain as the other
 * managers: the parameterless and proxy overloads build a DAO and adaptor and pass along whatever
 * proxies and option mode they were given. They end in the four-argument constructor, which hands
 * all of it to the base and sets the PermissionOverrideLog table id. Validation comes from the
 * GetDataValidator override.
 */
using System;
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
    public class PermissionOverrideLogManager : BaseBusinessObjectManager<IPermissionOverrideLog,
                                                                          PermissionOverrideLog,
                                                                          IPermissionOverrideLogSelectDto,
                                                                          IPermissionOverrideLogDto>,
                                                IPermissionOverrideLogManager
    {
        /// <summary>
        /// Not readonly, yet only the four-argument constructor assigns it; the other overloads
        /// have empty bodies.
        /// </summary>
        private IPermissionOverrideLogDao _dao;

        /// <summary>
        /// Default DAO and adaptor; option mode and user proxy stay null in the base.
        /// </summary>
        public PermissionOverrideLogManager()
            : this(new PermissionOverrideLogDao(),
                   new PermissionOverrideLogAdaptor()) { }

        /// <summary>
        /// The DAO is built over the given data proxy; no user proxy is forwarded, so the base gets
        /// null for it.
        /// </summary>
        public PermissionOverrideLogManager(IDataProxy dataProxy = null,
                                            ManagerOptionMode? managerOptionMode = null)
            : this(new PermissionOverrideLogDao(dataProxy),
                   new PermissionOverrideLogAdaptor(),
                   managerOptionMode) { }

        /// <summary>
        /// Same as the data-proxy overload plus the user proxy, which is forwarded as the last base
        /// argument.
        /// </summary>
        public PermissionOverrideLogManager(IUserProxy userProxy = null,
                                            IDataProxy dataProxy = null,
                                            ManagerOptionMode? managerOptionMode = null)
            : this(new PermissionOverrideLogDao(dataProxy),
                   new PermissionOverrideLogAdaptor(),
                   managerOptionMode,
                   userProxy) { }

        /// <summary>
        /// The adaptor defaults to null when a caller supplies only a DAO, and that null is passed
        /// to the base as is.
        /// </summary>
        public PermissionOverrideLogManager(IPermissionOverrideLogDao dao,
                                            ICommonWorkspaceAdaptor<IPermissionOverrideLog,
                                                                    IPermissionOverrideLogSelectDto,
                                                                    IPermissionOverrideLogDto> adaptor = null,
                                            ManagerOptionMode? managerOptionMode = null,
                                            IUserProxy userProxy = null)
            : base(dao,
                   adaptor,
                   managerOptionMode,
                   userProxy)
        {
            _dao = dao;
            // Cast to int because the base's TableId is an int; it is set after the base
            // constructor finishes.
            TableId = (int)DramevioTableId.PermissionOverrideLog;
        }

        /// <summary>
        /// Filters by table, record, user and a from/to date pair, each nullable and passed in
        /// declared order. tableId and recordId are both int?, so swapping them at a call site
        /// still compiles and silently filters on the wrong columns. How null filters and the date
        /// bounds are treated is left to the DAO.
        /// </summary>
        public ICollection<IPermissionOverrideLog> Select(int? tableId,
                                                           int? recordId,
                                                           int? userId,
                                                           DateTime? fromDate,
                                                           DateTime? toDate) { return RunToListAdaptor(() => _dao.Select(tableId,
                                                                                                                         recordId,
                                                                                                                         userId,
                                                                                                                         fromDate,
                                                                                                                         toDate)); }

        /// <summary>
        /// A new validator is created on each call and given this manager.
        /// </summary>
        protected override IBaseDataValidator<IPermissionOverrideLog> GetDataValidator() { return new PermissionOverrideLogValidator(this); }
    }
}
