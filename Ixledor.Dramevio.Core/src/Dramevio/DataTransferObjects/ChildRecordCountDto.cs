/*
 * Holds three counts, of contacts, jobs and placements, as plain integers that are zero until set.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ChildRecordCountDto : IChildRecordCountDto
    {
        #region Public Properties

        public int ContactCount { get; set; }
        public int JobCount { get; set; }
        public int PlacementCount { get; set; }

        #endregion
    }
}
