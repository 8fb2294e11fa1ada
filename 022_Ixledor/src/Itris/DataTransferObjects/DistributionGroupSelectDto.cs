using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Adds the number of members in the group.
    /// </summary>
    public class DistributionGroupSelectDto : DistributionGroupDto, IDistributionGroupSelectDto
    {
        #region Public Properties

        public int Count { get; set; }

        #endregion
    }
}
