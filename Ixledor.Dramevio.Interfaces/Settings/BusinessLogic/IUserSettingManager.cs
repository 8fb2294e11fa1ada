using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IUserSettingManager
    {
            /// <summary>
        /// The json is only read and parsed on first access. After that, changes to the returned
        /// collection are written back through PreferencesOnChanged.
        /// </summary>
        IUserPreferenceCollection Preferences { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
        IUserPermissionCollection Permissions { get; }
        DateTime? LastCommunityPostLoadedDateTime { get; set; }
}
}
