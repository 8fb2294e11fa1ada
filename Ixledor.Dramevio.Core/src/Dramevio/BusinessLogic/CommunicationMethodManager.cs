/*
 * Manages communication method records and answers lookups from the loaded Items. Every
 * constructor chain builds a DAO and adaptor and takes TableId from
 * DramevioTableId.CommunicationMethod. Queries go to the DAO with optional filters, and lazy
 * loading runs the same query with no filter to fill Items. The id and SMS lookups read only those
 * loaded items.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Validators;

// ReSharper disable once CheckNamespace
namespace Ixledor.Dramevio.BusinessLogic
{
    public class CommunicationMethodManager : BaseBusinessObjectManager<ICommunicationMethod, CommunicationMethod, ICommunicationMethodSelectDto, ICommunicationMethodDto>, ICommunicationMethodManager
    {
        /// <summary>
        /// Parameterless form that fixes lazy loading as the mode and builds its own DAO and
        /// adaptor.
        /// </summary>
        public CommunicationMethodManager()
            : this(new CommunicationMethodDao(), new CommunicationMethodAdaptor(), ManagerOptionMode.LazyLoading)
        {
        }

        public CommunicationMethodManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new CommunicationMethodDao(dataProxy), new CommunicationMethodAdaptor(), managerOptionMode)
        {
        }

        public CommunicationMethodManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CommunicationMethodDao(dataProxy), new CommunicationMethodAdaptor(), managerOptionMode, userProxy)
        {
        }

        public CommunicationMethodManager(ICommunicationMethodDao dao, ICommonWorkspaceAdaptor<ICommunicationMethod, ICommunicationMethodSelectDto, ICommunicationMethodDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) 
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.CommunicationMethod;
        }

        private readonly ICommunicationMethodDao _dao;

        public ICommunicationMethod SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<ICommunicationMethod> Select(DramevioTableId? tableId, int? id)
        {
            // A null tableId or id is passed to the DAO as null; a set table id is cast to int?.
            return RunToListAdaptor(() => _dao.Select(tableId: tableId.HasValue ? (int?) tableId : null, id: id));
        }

        public int? GetFirstItemIdBySystemType(CommunicationMethodRecordType recordType, CommunicationMethodSystemType systemType)
        {
            // First loaded item in Items order whose record type and system type both match; when
            // several match, the earliest wins, and when none does the result is null.
            return Items.FirstOrDefault(i => i.RecordType == recordType && i.SystemType == systemType)?.Id;
        }

        public bool ItemCanReceiveSms(int communicationMethodId)
        {
            // Looks the method up with ItemById and returns its CanReceiveSms flag.
            return ItemById(communicationMethodId).CanReceiveSms;
        }

        #region abstract implementation

        protected override void RunLazyLoading()
        {
            // Both filters are null, so lazy loading queries the DAO without a table or id filter.
            Select(null, null);
        }

        protected override IBaseDataValidator<ICommunicationMethod> GetDataValidator()
        {
            // The validator is built with this manager as its argument.
            return new CommunicationMethodValidator(this);
        }

        #endregion
    }
}
