using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    /// A preference group of the user's collection that holds no settings of its own yet.
    /// </summary>
    [DataContract]
    public class UserNotificationPreferences : BaseUserPreferences, IUserNotificationPreferences
    {
    }
}
