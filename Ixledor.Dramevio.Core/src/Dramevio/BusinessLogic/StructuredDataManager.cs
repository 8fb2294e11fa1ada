/*
 * Loads and validates structured data records through a DAO and adaptor supplied to the base
 * manager. Every constructor chains to the one that takes a DAO, which stores the DAO for Select
 * and sets TableId after the base setup. Select returns the matching rows by id as a list, and
 * GetDataValidator supplies a validator bound to this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class StructuredDataManager : BaseBusinessObjectManager<IStructuredData, StructuredData, IStructuredDataSelectDto, IStructuredDataDto>, IStructuredDataManager
    {
        private readonly IStructuredDataDao _dao;

        /// <summary>
        /// Creates a default DAO with no data proxy and a default adaptor.
        /// </summary>
        public StructuredDataManager() : this(new StructuredDataDao(), new StructuredDataAdaptor())
        {
        }

        /// <summary>
        /// Differs from the next overload only in leaving the user proxy null.
        /// </summary>
        public StructuredDataManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new StructuredDataDao(dataProxy), new StructuredDataAdaptor(), managerOptionMode)
        {
        }

        public StructuredDataManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new StructuredDataDao(dataProxy), new StructuredDataAdaptor(), managerOptionMode, userProxy)
        {
        }

        public StructuredDataManager(IStructuredDataDao dao, ICommonWorkspaceAdaptor<IStructuredData, IStructuredDataSelectDto, IStructuredDataDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Every constructor path passes through here, so each instance gets TableId 311.
            TableId = 311;
        }

        /// <summary>
        /// Takes a non-nullable id and returns the DAO's rows through the base adaptor as a
        /// collection.
        /// </summary>
        public ICollection<IStructuredData> Select(int id)
        {
            return RunToListAdaptor(() => _dao.Select(id));
        }

        /// <summary>
        /// The validator receives this manager instance.
        /// </summary>
        protected override IBaseDataValidator<IStructuredData> GetDataValidator()
        {
            return new StructuredDataValidator(this);
        }


    }
}
