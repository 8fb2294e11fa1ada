/*
 * Holds three free-form string values on top of the common business object data, with no behaviour
 * of its own.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class TestData : CommonBusinessObject, ITestData
    {
        #region Properties

        public string Data1 { get; set; }

        public string Data2 { get; set; }

        public string Data3 { get; set; }

        #endregion
    }
}
