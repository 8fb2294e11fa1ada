/*
 * Loads and validates SMS provider configuration records through a DAO and adaptor supplied to the
 * base manager. Every constructor chains to the one that takes a DAO and keeps that DAO for
 * Select. GetProviderByType then searches the items held by the manager, and nothing is found
 * until they have been loaded.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Lib.Enums.Sms;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class SmsProviderConfigurationManager : BaseBusinessObjectManager<ISmsProviderConfiguration, SmsProviderConfiguration, ISmsProviderConfigurationSelectDto, ISmsProviderConfigurationDto>, ISmsProviderConfigurationManager
    {
        private readonly ISmsProviderConfigurationDao _dao;

        /// <summary>
        /// Builds a default DAO and adaptor with no data proxy.
        /// </summary>
        public SmsProviderConfigurationManager() : this(new SmsProviderConfigurationDao(), new SmsProviderConfigurationAdaptor())
        {
        }

        /// <summary>
        /// Differs from the next overload only in leaving the user proxy null.
        /// </summary>
        public SmsProviderConfigurationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SmsProviderConfigurationDao(dataProxy), new SmsProviderConfigurationAdaptor(), managerOptionMode)
        {
        }

        public SmsProviderConfigurationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SmsProviderConfigurationDao(dataProxy), new SmsProviderConfigurationAdaptor(), managerOptionMode, userProxy)
        {
        }

        public SmsProviderConfigurationManager(ISmsProviderConfigurationDao dao, ICommonWorkspaceAdaptor<ISmsProviderConfiguration, ISmsProviderConfigurationSelectDto, ISmsProviderConfigurationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        /// <summary>
        /// The id is passed to the DAO unchanged, and the rows are returned through the base
        /// adaptor as a list.
        /// </summary>
        public ICollection<ISmsProviderConfiguration> Select(int? id = null)
        {
            return RunToListAdaptor(() => _dao.Select(id));
        }


        /// <summary>
        /// Returns the first item whose SmsProvider matches, or null if none does. It only searches
        /// the current Items, so a Select must have populated them first, as SmsMessageSuperManager
        /// does.
        /// </summary>
        public ISmsProviderConfiguration GetProviderByType(SmsProvider provider)
        {
            foreach (var item in Items) 
            {
                if (item.SmsProvider == provider) 
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The validator receives this manager instance.
        /// </summary>
        protected override IBaseDataValidator<ISmsProviderConfiguration> GetDataValidator()
        {
            return new SmsProviderConfigurationValidator(this);
        }


    }
}
