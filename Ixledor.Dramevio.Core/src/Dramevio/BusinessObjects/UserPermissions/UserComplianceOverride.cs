/*
 * Holds a compliance override for a user: a password and a maximum level, both serialized. It also
 * exposes CanOverride, which is computed from the password and excluded from serialization.
 * Setters return on an equal value and otherwise store it and call OnChanged.
 */
using System;
using System.Runtime.Serialization;

using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class UserComplianceOverride : BasePropertyChangedObject, IUserComplianceOverride {
        public UserComplianceOverride() {
        }

        private string _password = null;
        [DataMember(Name = "Password")]
        public string Password {
            get {
                return _password;
            }
            set {
                // String == compares contents, so null and "" count as different. Going from null
                // to "" calls OnChanged even though CanOverride stays false.
                if( _password == value ) {
                    return;
                }

                _password = value;
                this.OnChanged();
            }
        }

        private PersonSubmissionLevelRecordType _maximumLevel;
        [DataMember(Name = "MaximumLevel")]
        public PersonSubmissionLevelRecordType MaximumLevel {
            get {
                return _maximumLevel;
            }
            set {
                if( _maximumLevel == value ) {
                    return;
                }

                _maximumLevel = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Not stored, and recomputed on every read from Password. Null or "" gives false; any
        /// other string, including a single space, gives true.
        /// </summary>
        [IgnoreDataMember]
        public bool CanOverride {
            get { return !String.IsNullOrEmpty( this.Password ); }
        }
    }
}
