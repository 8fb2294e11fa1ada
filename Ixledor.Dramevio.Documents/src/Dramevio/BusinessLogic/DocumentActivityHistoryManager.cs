/*
 * Reads document activity history records through a history-specific data access object and hands
 * each query to helpers inherited from the base manager, which receive the query as a delegate.
 * Every constructor chains down to the last one, which passes the data access object, adaptor,
 * option mode and user proxy to the base and keeps its own typed reference to the same data access
 * object. Validation is supplied on request by a validator built around the manager itself.
 */
#region Using Directives

using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.DataTransferObjects;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    public class DocumentActivityHistoryManager : BaseBusinessObjectManager<IDocumentActivityHistory, DocumentActivityHistory, IDocumentActivityHistorySelectDto, IDocumentActivityHistoryDto>, IDocumentActivityHistoryManager
    {
        #region Member Variables

        /// <summary>
        /// Typed reference to the same object given to the base, kept so the query methods can
        /// reach the history-specific SelectById and Select calls.
        /// </summary>
        private IDocumentActivityHistoryDao _dao;

        #endregion

        #region Construction

        /// <summary>
        /// Builds a data access object without a data proxy and a default adaptor; option mode and
        /// user proxy are left for the base to receive as null.
        /// </summary>
        public DocumentActivityHistoryManager() : this(new DocumentActivityHistoryDao(), new DocumentActivityHistoryAdaptor())
        {

        }
        /// <summary>
        /// Passes the data proxy into a new data access object; no user proxy is given, so the base
        /// receives null for it.
        /// </summary>
        public DocumentActivityHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new DocumentActivityHistoryDao(dataProxy), new DocumentActivityHistoryAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the data-proxy constructor but also forwards the user proxy, which goes to the
        /// base as its last argument.
        /// </summary>
        public DocumentActivityHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new DocumentActivityHistoryDao(dataProxy), new DocumentActivityHistoryAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// The adaptor may be null and is passed to the base unchanged.
        /// </summary>
        public DocumentActivityHistoryManager(IDocumentActivityHistoryDao dao, ICommonWorkspaceAdaptor<IDocumentActivityHistory, IDocumentActivityHistorySelectDto, IDocumentActivityHistoryDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Stored after the base constructor has run, so the base receives the object before
            // this field is set.
            _dao = dao;
        }

        #endregion

        #region Methods

        public IDocumentActivityHistory SelectById(int id)
        {
            // The lookup is wrapped in a lambda, so the base helper decides when the data access
            // call runs.
            return this.RunToAdaptor(() => _dao.SelectById(id));
        }

        public ICollection<IDocumentActivityHistory> Select(int documentId, DocumentActivityType? activityType = null)
        {
            // The nullable enum cast keeps null as null, so with no activity type a null filter
            // reaches the data access object; otherwise the enum's numeric value goes through as a
            // byte.
            return this.RunToListAdaptor(() => _dao.Select(documentId, (byte?)activityType), false);
        }

        protected override IBaseDataValidator<IDocumentActivityHistory> GetDataValidator()
        {
            // A new validator is created on every call and is given this manager.
            return new DocumentActivityHistoryValidator(this);
        }

        #endregion

    }
}
