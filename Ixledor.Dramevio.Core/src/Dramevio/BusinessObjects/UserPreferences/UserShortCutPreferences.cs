#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserShortCutPreferences" /> interface.
    /// </summary>
    [DataContract]
    public class UserShortCutPreferences : BaseUserPreferences, IUserShortCutPreferences
    {
        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        public UserShortCutPreferences()
        {
        }

        #endregion
    }
}
