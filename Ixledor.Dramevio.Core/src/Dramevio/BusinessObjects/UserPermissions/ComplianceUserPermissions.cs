/*
 * Holds a user's compliance permissions as a serializable object with one administration level and
 * four yes/no flags. Each value sits in a private field behind a property whose setter calls the
 * inherited OnChanged only when the new value differs from the stored one. Three of the flags
 * start false and the requirements flag starts true.
 */
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class ComplianceUserPermissions : BasePropertyChangedObject, IComplianceUserPermissions {
        private ComplianceAdminLevel _administrationLevel;
        private bool _canManageComplianceRequests;
        private bool _canVerifyCompliance;

        /// <summary>
        /// The wire name is fixed by the attribute, so renaming the property leaves serialized data
        /// readable. The field starts at the default value of ComplianceAdminLevel.
        /// </summary>
        [DataMember(Name = "AdministrationLevel")]
        public ComplianceAdminLevel AdministrationLevel {
            get { return _administrationLevel; }
            set {
                // Equal values return early, so reassigning the current level never reaches
                // OnChanged.
                if( _administrationLevel == value ) {
                    return;
                }

                _administrationLevel = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "CanManageComplianceRequests")]
        public bool CanManageComplianceRequests {
            get { return _canManageComplianceRequests; }
            set {
                if( _canManageComplianceRequests == value ) {
                    return;
                }

                _canManageComplianceRequests = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "CanVerifyCompliance")]
        public bool CanVerifyCompliance {
            get { return _canVerifyCompliance; }
            set {
                if( _canVerifyCompliance == value ) {
                    return;
                }

                _canVerifyCompliance = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// This flag starts true, unlike the other flags here. DataContractSerializer skips field
        /// initializers on deserialization, so with that serializer a payload lacking this member
        /// leaves the flag false.
        /// </summary>
        private bool _canManageComplianceRequirements = true;
        [DataMember(Name = "CanManageComplianceRequirements")]
        public bool CanManageComplianceRequirements {
            get {
                return _canManageComplianceRequirements;
            }
            set {
                if( _canManageComplianceRequirements == value ) { return; }
                _canManageComplianceRequirements = value;
                OnChanged();
            }
        }
    }
}
