using System;
using System.Linq;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Currencies.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The list of currencies, loaded on first use, with the system's default and master ones.
    /// </summary>
    public class CurrencyManager : BaseBusinessObjectManager<ICurrency, Currency, ICurrencySelectDto>, ICurrencyManager
    {
        private readonly CurrencyDao _dao;

        public CurrencyManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CurrencyDao(dataProxy), managerOptionMode) { }

        private CurrencyManager(CurrencyDao dao, ManagerOptionMode? managerOptionMode)
            : base(dao, new CurrencyAdaptor(), managerOptionMode)
        {
            _dao = dao;
        }

        public ICurrency DefaultCurrency => Items.Cast<Currency>().FirstOrDefault(x => x.IsDefault);

        public ICurrency MasterCurrency => Items.Cast<Currency>().FirstOrDefault(x => x.IsMaster);

        public ICurrency ItemByCode(string code)
        {
            return Items.FirstOrDefault(x => string.Equals(x.Code, code, StringComparison.OrdinalIgnoreCase));
        }

        protected override void RunLazyLoading() { RunToListAdaptor(() => _dao.Select()); }
    }
}
