/*
 * Carries the groups, user links and record links of data groups as three separate strings in one
 * result.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DataGroupUserDataSelectDto : IDataGroupUserDataSelectDto
    {
        #region Public Properties

        public string DataGroupData { get; set; }
        public string DataGroupUserLinkData { get; set; }
        public string DataGroupLinkData { get; set; }

        #endregion
    }
}
