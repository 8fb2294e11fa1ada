using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IIndustryRecordLinkSelectDto : ICommonDataTransferObject, IIndustryRecordLinkDto
    {
        /// <inheritdoc />
        string Name { get; set; }
}
}
