/*
 * Manages compliance assignment scenarios by passing lookups to a scenario DAO and handing each
 * DAO call to the base manager's RunToAdaptor or RunToListAdaptor helper. Every constructor ends
 * in the four-argument one, which gives the DAO and adaptor to the base class, keeps the DAO for
 * the query methods and sets the table id.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Compliance.Adaptors;
using Ixledor.Dramevio.Compliance.DataAccessObjects;
using Ixledor.Dramevio.Compliance.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    public class ComplianceAssignmentScenarioManager :
        BaseBusinessObjectManager<IComplianceAssignmentScenario, Ixledor.Dramevio.Compliance.BusinessObjects.ComplianceAssignmentScenario,
            IComplianceAssignmentScenarioSelectDto, IComplianceAssignmentScenarioDto>,
        IComplianceAssignmentScenarioManager
    {
        /// <summary>
        /// Typed as the scenario DAO interface so SelectFirst and the filtered Select can call its
        /// own query methods; it is the same object passed to the base constructor.
        /// </summary>
        private readonly IComplianceAssignmentScenarioDao _dao;

        /// <summary>
        /// Builds a DAO with no data proxy and a new adaptor, leaving the option mode and user
        /// proxy null.
        /// </summary>
        public ComplianceAssignmentScenarioManager() : this(new ComplianceAssignmentScenarioDao(null), new ComplianceAssignmentScenarioAdaptor())
        {
            // Do nothing
        }

        public ComplianceAssignmentScenarioManager(IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceAssignmentScenarioDao(dataProxy), new ComplianceAssignmentScenarioAdaptor(), managerOptionMode)
        {
            // Do nothing
        }

        public ComplianceAssignmentScenarioManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceAssignmentScenarioDao(dataProxy), new ComplianceAssignmentScenarioAdaptor(), managerOptionMode, userProxy)
        {
            // Do nothing
        }

        public ComplianceAssignmentScenarioManager(IComplianceAssignmentScenarioDao dao,
            ICommonWorkspaceAdaptor<IComplianceAssignmentScenario, IComplianceAssignmentScenarioSelectDto, IComplianceAssignmentScenarioDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Set after the base constructor has run, so TableId does not yet hold this value
            // while the base constructor executes.
            TableId = 261;
        }

        protected override IBaseDataValidator<IComplianceAssignmentScenario> GetDataValidator()
        {
            // Each call builds a new validator bound to this manager.
            return new ComplianceAssignmentScenarioValidator(this);
        }
  
        public IComplianceAssignmentScenario SelectFirst(int id)
        {
            // The DAO call is passed as a lambda, so the query runs inside RunToAdaptor rather
            // than before it.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IComplianceAssignmentScenario> Select(int? assignedUserId, int? personId, ComplianceRequestStatus option, int? id)
        {
            // The four filters go to the DAO unchanged; this method adds no filtering of its own.
            return RunToListAdaptor(() => _dao.Select(assignedUserId, personId, option, id));
        }
    }
}
