/*
 * Names a recipient group with a description and a byte RecordType; members are attached through
 * DistributionGroupLinkDto rows that carry a DistributionGroupId.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Named group of recipients.
    /// </summary>
    public class DistributionGroupDto : CommonDataTransferObject, IDistributionGroupDto
    {
        #region Public Properties

        public string Name { get; set; }
        public string Description { get; set; }
        public byte RecordType { get; set; }

        #endregion
    }
}
