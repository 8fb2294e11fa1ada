/*
 * Builds a test data business object by copying the three data fields from its select DTO. It maps
 * in one direction only and has no DTO or reverse conversion.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class TestDataAdaptor : BaseAdaptor<ITestData, ITestDataSelectDto>
    {
        public override ITestData CreateBusinessObject(ITestDataSelectDto item)
        {
            return new TestData
                   {
                       Data1 = item.Data1,
                       Data2 = item.Data2,
                       Data3 = item.Data3
                   };
        }
    }
}
