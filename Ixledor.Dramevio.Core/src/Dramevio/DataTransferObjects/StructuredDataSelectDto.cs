namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class StructuredDataSelectDto : StructuredDataDto, IStructuredDataSelectDto
    {
    }
}
