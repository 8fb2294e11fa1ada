using Ixledor.Itris.Interfaces.Settings.UserPreferences;
using Ixledor.Itris.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Itris.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserEnvironmentPreferences : BaseUserPreferences, IUserEnvironmentPreferences
    {
        private ItrisTableId _initialLaunchArea;

        [DataMember(Name = "InitialLaunchArea")]
        public ItrisTableId InitialLaunchArea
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
