using Ixledor.Itris.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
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
