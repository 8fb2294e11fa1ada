/*
 * Contact preference type with no settings of its own; anything it holds comes from
 * BaseUserPreferences.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserContactPreferences : BaseUserPreferences, IUserContactPreferences
    {
        public UserContactPreferences()
        {
        }
    }
}
