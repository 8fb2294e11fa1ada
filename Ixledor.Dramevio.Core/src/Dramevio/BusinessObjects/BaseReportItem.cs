/*
 * Base report row holding its row number and a record count on top of the common business object
 * fields.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BaseReportItem : CommonBusinessObject, IBaseReportItem
    {
        public int RowNumber { get; set; }

        public int RecordCount { get; set; }

        /// <summary>
        /// Not stored: each read resolves the settings manager from IoC and returns its current
        /// default currency id.
        /// </summary>
        public int? DefaultCurrencyId => IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
    }
}
