using System.Collections.Generic;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Currencies.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Reads the currencies table.
    /// </summary>
    public class CurrencyDao : BaseDataAccessObject
    {
        public CurrencyDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        public ICollection<ICurrencySelectDto> Select()
        {
            return Execute<ICurrencySelectDto, CurrencySelectDto>("ip_CurrencySelect");
        }
    }
}
