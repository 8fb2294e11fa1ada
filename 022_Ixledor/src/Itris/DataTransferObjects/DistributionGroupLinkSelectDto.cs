using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Adds the record's name and type for display.
    /// </summary>
    public class DistributionGroupLinkSelectDto : DistributionGroupLinkDto, IDistributionGroupLinkSelectDto
    {
        #region Public Properties

        public string RecordName { get; set; }
        public int RecordType { get; set; }

        #endregion
    }
}
