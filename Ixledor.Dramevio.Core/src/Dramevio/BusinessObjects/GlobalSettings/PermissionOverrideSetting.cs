/*
 * Records a user id, a password string and a PermissionOverrideArea as a data contract, with each
 * setter raising the base class's OnChanged only when the new value differs. Its data members
 * carry no explicit names, so they serialize under their property names.
 */
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContractAttribute]
    public class PermissionOverrideSetting : BasePropertyChangedObject, IPermissionOverrideSetting
    {
        #region Declarations
        private int _userId;
        private string _password;
        private PermissionOverrideArea _overrideArea;
        #endregion Declarations

        [DataMemberAttribute]
        public int UserId
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    _userId = value;
                    OnChanged();
                }
            }
        }
        
        [DataMemberAttribute]
        public string Password
        {
            get { return _password; }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // raises nothing.
                if (_password != value)
                {
                    _password = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute]
        public PermissionOverrideArea OverrideArea
        {
            get { return _overrideArea; }
            set
            {
                if (_overrideArea != value)
                {
                    _overrideArea = value;
                    OnChanged();
                }
            }
        }
    }
}
