/*
 * Resolves the record group super manager from the IoC container and makes sure its record group
 * manager has run SelectAllForUser before handing it back. It also exposes a fixed 200 ms
 * animation duration.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;

namespace Ixledor.Dramevio.Helpers
{
    public static class RecordGroupHelper
    {
        #region Constants

        public const int AnimationMilliseconds = 200;

        #endregion

        #region Methods: Public

        public static IRecordGroupSuperManager GetLoadedSuperManager()
        {
            IRecordGroupSuperManager superManager = IoC.Resolve<IRecordGroupSuperManager>();

            // The IsLoaded check skips SelectAllForUser when the manager already reports itself
            // loaded, so the load runs only on an unloaded manager.
            if (!superManager.RecordGroupManager.IsLoaded)
            {
                superManager.RecordGroupManager.SelectAllForUser();
            }

            return superManager;
        }

        #endregion
    }
}
