/*
 * Carries three string fields, Data1 to Data3, with no further structure or meaning defined in
 * this class.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public partial class TestDataSelectDto : CommonDataTransferObject, ITestDataSelectDto
    {
        public string Data1 { get; set; }

        public string Data2 { get; set; }

        public string Data3 { get; set; }
    }
}
