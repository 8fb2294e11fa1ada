/*
 * Runs person searches. Select passes name, communication, applicant, contact and company flags
 * and the creating user to the data-access object, then adapts the rows into find-record objects.
 * No data validator is supplied.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class PersonFindRecordManager : BaseBusinessObjectManager<IPersonFindRecord, PersonFindRecord, IPersonFindRecordSelectDto>, IPersonFindRecordManager
    {
        private readonly IPersonFindRecordDao _dao;

        /// <summary>
        /// The default constructor builds its data-access object with a null argument and the
        /// standard adaptor, then chains to the public constructor.
        /// </summary>
        public PersonFindRecordManager() : this(new PersonFindRecordDao(null), new PersonFindRecordAdaptor())
        {
        }

        public PersonFindRecordManager(IPersonFindRecordDao dao, IAdaptor<IPersonFindRecord, IPersonFindRecordSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        public ICollection<IPersonFindRecord> Select(string name, string communication, bool includeApplicants, bool includeContacts, bool includeCompanies, int? createdUserId)
        {
            // All six filters pass through unchanged, and createdUserId may be null.
            return RunToListAdaptor(() => _dao.Select(name, communication, includeApplicants, includeContacts, includeCompanies, createdUserId), false);
        }

        protected override IBaseDataValidator<IPersonFindRecord> GetDataValidator()
        {
            // Returning null means this manager supplies no validator for find records.
            return null;
        }
    }
}
