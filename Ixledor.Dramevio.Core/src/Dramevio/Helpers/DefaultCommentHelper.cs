using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// This class provides helper functions to assist in setting and retrieving default comments
    /// </summary>
    public static class DefaultCommentHelper
    {
        /// <summary>
        /// Gets the current default comment type id
        /// </summary>
        public static int? DefaultCommentTypeId
        {
            get { return DefaultCommentType?.Id; }
        }

        /// <summary>
        /// Gets the current default comment type
        /// </summary>
        public static IListItem DefaultCommentType
        {
            get
            {
                // When the setting is unset, system type 1 is used.
                var commentType = IoC.Resolve<ISettingSuperManager>().GlobalSettingManager.Defaults.DefaultCommentType.GetValueOrDefault(1);
                var itemManager = IoC.Resolve<IListItemManager>();
                // A default list item of that system type is picked, otherwise the first one
                // found.
                return itemManager.GetDefaultOrFirstForTypeAndSystemType(DramevioListItemRecordType.Comment, commentType);
            }
        }
    }
}
