/*
 * Wraps data access for person-retained records in the shared business-object manager, so loading,
 * workspaces and validation come from the base class. Every constructor ends in the four-argument
 * one, which hands the dao and adaptor to the base, keeps the dao under its own interface type and
 * sets the table id. Select loads through that dao, and the base gets its validator from
 * GetDataValidator, bound to this manager.
 */
using System.Collections.Generic;

using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessLogic;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic {
    /// <summary>
    /// BLL for Person Retained
    /// </summary>
    public class PersonRetainedManager : BaseBusinessObjectManager<IPersonRetained, PersonRetained, IPersonRetainedSelectDto, IPersonRetainedDto>, IPersonRetainedManager {

        //Private local copy of dao (extension of base dao)
        private readonly IPersonRetainedDao _dao;

        /// <summary>
        /// Builds a dao and adaptor with no data proxy. A call with no arguments resolves here
        /// rather than to the all-optional overloads, because it needs no defaults filled in.
        /// </summary>
        public PersonRetainedManager() : this(new PersonRetainedDao(), new PersonRetainedAdaptor(), null, null) {
        }

        public PersonRetainedManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new PersonRetainedDao(dataProxy), new PersonRetainedAdaptor(), managerOptionMode) {
        }

        public PersonRetainedManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new PersonRetainedDao(dataProxy), new PersonRetainedAdaptor(), managerOptionMode, userProxy) {
        }

        /// <summary>
        /// The dao is kept in the typed field only after the base constructor has run, and TableId
        /// is then set for this manager.
        /// </summary>
        public PersonRetainedManager(IPersonRetainedDao dao, ICommonWorkspaceAdaptor<IPersonRetained, IPersonRetainedSelectDto, IPersonRetainedDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy) {
            _dao = dao;
            TableId = 196;
        }

        /// <summary>
        /// The dao call is run through RunToListAdaptor, and its result is returned as the
        /// business-object collection.
        /// </summary>
        public ICollection<IPersonRetained> Select(int id, int personId) {
            return RunToListAdaptor(() => _dao.Select(id, personId));
        }


        #region method overrides
        /// <summary>
        /// Each call creates a new validator that holds this manager.
        /// </summary>
        protected override IBaseDataValidator<IPersonRetained> GetDataValidator() {
            return new PersonRetainedValidator(this);
        }
        #endregion

    }

}
