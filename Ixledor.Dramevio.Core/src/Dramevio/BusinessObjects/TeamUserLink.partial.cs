/*
 * Links one user to one team by their two ids, on top of the common business object data. Each
 * instance stands for a single team and user pair.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    public class TeamUserLink : CommonBusinessObject
    {
        #region Properties

        public int TeamId { get; set; }

        public int UserId { get; set; }

        #endregion
    }
}
