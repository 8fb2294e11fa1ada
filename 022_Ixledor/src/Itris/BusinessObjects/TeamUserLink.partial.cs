using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Interfaces.Common;
using Ixledor.Itris.Interfaces.Settings;
using Ixledor.Itris.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Itris.DataTransferObjects;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    public class TeamUserLink : CommonBusinessObject
    {
        #region Properties

        /// <summary>
        /// One row links one user to one team. Nothing here prevents duplicate pairs.
        /// </summary>
        public int TeamId { get; set; }

        public int UserId { get; set; }

        #endregion
    }
}
