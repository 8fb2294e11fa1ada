/*
 * Extends DistributionGroupDto with an integer count for each group row, zero until set.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DistributionGroupSelectDto : DistributionGroupDto, IDistributionGroupSelectDto
    {
        #region Public Properties

        public int Count { get; set; }

        #endregion
    }
}
