/*
 * Stores the area the user starts in as a serializable preference. The setter raises OnChanged,
 * inherited from BaseUserPreferences, only when the table id actually changes.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserEnvironmentPreferences : BaseUserPreferences, IUserEnvironmentPreferences
    {
        /// <summary>
        /// No constructor sets this, so it holds the enum's default until it is assigned or
        /// deserialized.
        /// </summary>
        private DramevioTableId _initialLaunchArea;

        [DataMember(Name = "InitialLaunchArea")]
        public DramevioTableId InitialLaunchArea
        {
            get => _initialLaunchArea;
            set
            {
                if (_initialLaunchArea == value) return;

                _initialLaunchArea = value;
                OnChanged();
            }
        }
    }
}
