/*
 * Carries a user name and password for this integration as plain strings. Each setter stores its
 * value and calls OnChanged on every assignment, even when the value has not changed.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    public class IntegrationSettingFourProductions : BasePropertyChangedObject, IIntegrationSettingFourProductions
    {
        private string _userName;
        private string _password;

        [DataMember(Name = "UserName")]
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The password is stored and returned exactly as given, with no transformation in this
        /// class.
        /// </summary>
        [DataMember(Name = "Password")]
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                OnChanged();
            }
        }
    }
}
