using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobTemplateRecordLinkSelectDto : IJobTemplateRecordLinkDto
    {
}
}
