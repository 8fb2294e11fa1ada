using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Represents a class for managing mailshot activity.
    /// </summary>
    public class MailshotActivityManager : Common.Managers.BaseBusinessObjectManager<IMailshotActivity, Ixledor.Dramevio.BusinessObjects.MailshotActivity, IMailshotActivitySelectDto, IMailshotActivityDto>, IMailshotActivityManager
    {
        /// <summary>
        /// Kept alongside the base class so the typed mailshot queries below can call members of
        /// IMailshotActivityDao directly. Every constructor routes its DAO here, so it is never
        /// left unassigned by this class.
        /// </summary>
        private readonly IMailshotActivityDao _dao;

        /// <summary>
        /// Initializes a new instance of the MailshotActivityManager class.
        /// </summary>
        public MailshotActivityManager()
            : this(new MailshotActivityDao(), new MailshotActivityAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the MailshotActivityManager class.
        /// </summary>
        /// <param name="dataProxy">An optional parameter which specifies an IDataProxy instance.</param>
        /// <param name="managerOptionMode">An optional parameter which specifies a ManagerOptionMode enum member.</param>
        public MailshotActivityManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new MailshotActivityDao(dataProxy), new MailshotActivityAdaptor(), managerOptionMode: managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MailshotActivityManager class.
        /// </summary>
        /// <param name="userProxy">An optional parameter which specifies an IUserProxy instance.</param>
        /// <param name="dataProxy">An optional parameter which specifies an IDataProxy instance.</param>
        /// <param name="managerOptionMode">An optional parameter which specifies a ManagerOptionMode enum member.</param>
        public MailshotActivityManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new MailshotActivityDao(dataProxy),new MailshotActivityAdaptor(), managerOptionMode: managerOptionMode, userProxy: userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MailshotActivityManager class.
        /// </summary>
        /// <param name="dao">An IMailshotActivityDao instance.</param>
        /// <param name="adaptor">An optional parameter which specifies an IMailshotActivityAdaptor instance.</param>
        /// <param name="managerOptionMode">An optional parameter which specifies a ManagerOptionMode enum member.</param>
        /// <param name="userProxy">An optional parameter which specifies an IUserProxy instance.</param>
        public MailshotActivityManager(IMailshotActivityDao dao, ICommonWorkspaceAdaptor<IMailshotActivity, IMailshotActivitySelectDto, IMailshotActivityDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Store the same DAO instance that was handed to the base class, so selects made here
            // and operations run by the base class use one data source.
            _dao = dao;
            // The table id is fixed at 11 for this manager whichever constructor is used, since
            // every overload ends in this one.
            this.TableId = 11;
        }

        /// <summary>
        /// Gets the first mailshot activity object with the specified ID.
        /// </summary>
        /// <param name="id">ID key for search.</param>
        /// <return>Mailshot activity object.</return>
        public IMailshotActivity SelectFirst(int id)
        {
            // The raw DAO result goes through the base class adaptor, so callers get an
            // IMailshotActivity business object rather than the stored data.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Gets all mailshot activities.
        /// </summary>
        /// <return>A list of mailshot activity objects.</return>
        public ICollection<IMailshotActivity> Select()
        {
            // The whole activity list is loaded in one call and each row is adapted into a
            // business object. The false flag is passed as it stands to the base class.
            return RunToListAdaptor(() => _dao.Select(), false);
        }

        /// <summary>
        /// Returns a new instance of MailshotActivityValidator.
        /// </summary>
        /// <returns>An IBaseDataValidator instance.</returns>
        protected override Common.Interfaces.Validators.IBaseDataValidator<IMailshotActivity> GetDataValidator()
        {
            // A new validator bound to this manager is created on each request, so validation
            // never reuses state from an earlier save.
            return new MailshotActivityValidator(this);
        }
    }
}
