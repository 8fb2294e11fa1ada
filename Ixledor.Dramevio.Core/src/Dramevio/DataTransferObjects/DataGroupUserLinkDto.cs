/*
 * Links a user to a data group, with a flag marking whether that group is the user's default.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DataGroupUserLinkDto : CommonDataTransferObject, IDataGroupUserLinkDto
    {
        #region Public Properties

        public int UserId { get; set; }
        public int DataGroupId { get; set; }
        public bool IsDefault { get; set; }
        #endregion
    }
}
