using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IIndustryRecordLinkSelectDto" />
    public class IndustryRecordLinkSelectDto : IndustryRecordLinkDto, IIndustryRecordLinkSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        #endregion
    }
}
