/*
 * Manages KPI target records on top of BaseBusinessObjectManager. Every convenience constructor
 * builds a KpiTargetDao from the given data proxy, adds a new KpiTargetAdaptor, and chains to the
 * full constructor. The full constructor keeps the DAO for the two lookup methods and sets
 * TableId. Each lookup runs the DAO query through the base class's RunToAdaptor or
 * RunToListAdaptor. Validation is supplied by a KpiTargetValidator that is given this manager.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class KpiTargetManager : BaseBusinessObjectManager<IKpiTarget, KpiTarget, IKpiTargetSelectDto, IKpiTargetDto>, IKpiTargetManager
    {
        #region Constructors
        public KpiTargetManager() : this( new KpiTargetDao( null ), new KpiTargetAdaptor(), null, null )
        {
        }

        public KpiTargetManager( IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) :
            this( new KpiTargetDao( dataProxy ), new KpiTargetAdaptor(), managerOptionMode, null )
        {
        }

        public KpiTargetManager( IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null ) :
            this( new KpiTargetDao( dataProxy ), new KpiTargetAdaptor(), managerOptionMode, userProxy )
        {
        }

        /// <summary>
        /// The DAO is stored here as well as passed to the base class, so the lookup methods can
        /// call its KPI-specific queries directly.
        /// </summary>
        public KpiTargetManager( IKpiTargetDao dao, ICommonWorkspaceAdaptor<IKpiTarget,
            IKpiTargetSelectDto, IKpiTargetDto> adaptor = null, ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null ) :
            base( dao, adaptor, managerOptionMode, userProxy )
        {
            _dao = dao;
            TableId = 235;
        }

        #endregion

        #region IKpiTargetManager Members
        public IKpiTarget SelectFirst( int id )
        {
            return RunToAdaptor( () => _dao.SelectFirst( id ) );
        }

        /// <summary>
        /// The filters are nullable and are passed to the DAO unchanged, so the DAO decides how a
        /// null filter is treated.
        /// </summary>
        public ICollection<IKpiTarget> Select( int? id, int? userId, byte? kpiTargetType )
        {
            return RunToListAdaptor( () => _dao.Select( id, userId, kpiTargetType ) );
        }
        #endregion

        #region Overrides of BaseBusinessObjectManager<IKpiTarget,KpiTarget>
        /// <summary>
        /// Each call returns a new validator bound to this manager.
        /// </summary>
        protected override IBaseDataValidator<IKpiTarget> GetDataValidator()
        {
            return new KpiTargetValidator( this );
        }
        #endregion

        #region private properties
        private readonly IKpiTargetDao _dao;
        #endregion
    }
}
