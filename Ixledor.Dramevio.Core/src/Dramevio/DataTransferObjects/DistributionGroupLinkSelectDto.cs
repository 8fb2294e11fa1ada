/*
 * Extends a distribution group link with the linked record's display name and an integer record
 * type.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DistributionGroupLinkSelectDto : DistributionGroupLinkDto, IDistributionGroupLinkSelectDto
    {
        #region Public Properties

        public string RecordName { get; set; }
        public int RecordType { get; set; }

        #endregion
    }
}
