/*
 * Adds five job flags, all starting true, to those inherited from BaseMainRecordUserPermissions.
 * Each setter compares against the stored value and returns on equality; otherwise it stores the
 * new value and calls OnChanged. Change handling therefore runs only on real transitions. The
 * flags are independent, and no setter reads another one.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class JobUserPermissions : BaseMainRecordUserPermissions, IJobUserPermissions {
        /// <summary>
        /// Serialized under the attribute's name. With DataContractSerializer, which skips
        /// initializers, an absent member deserializes as false rather than this true default.
        /// </summary>
        private bool _canAddJobOffers = true;
        [DataMember(Name = "CanAddJobOffers")]
        public bool CanAddJobOffers {
            get {
                return _canAddJobOffers;
            }
            set {
                if( _canAddJobOffers == value ) {
                    return;
                }

                _canAddJobOffers = value;
                this.OnChanged();
            }
        }

        private bool _canConfirmJobDescriptions = true;
        [DataMember(Name = "CanConfirmJobDescriptions")]
        public bool CanConfirmJobDescriptions {
            get {
                return _canConfirmJobDescriptions;
            }
            set {
                if( _canConfirmJobDescriptions == value ) {
                    return;
                }

                _canConfirmJobDescriptions = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Independent of CanConfirmJobDescriptions and CanAddJobOffers. Nothing here links or
        /// orders these three flags.
        /// </summary>
        private bool _canApproveJobOffers = true;
        [DataMember(Name = "CanApproveJobOffers")]
        public bool CanApproveJobOffers {
            get {
                return _canApproveJobOffers;
            }
            set {
                if( _canApproveJobOffers == value ) {
                    return;
                }

                _canApproveJobOffers = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Stored separately from CanChangeOwnObtainedBy. Turning this flag off leaves that one
        /// true, and no code here checks that either implies the other.
        /// </summary>
        private bool _canChangeObtainedBy = true;
        [DataMember(Name = "CanChangeObtainedBy")]
        public bool CanChangeObtainedBy {
            get {
                return _canChangeObtainedBy;
            }
            set {
                if( _canChangeObtainedBy == value ) {
                    return;
                }

                _canChangeObtainedBy = value;
                this.OnChanged();
            }
        }

        private bool _canChangeOwnObtainedBy = true;
        [DataMember(Name = "CanChangeOwnObtainedBy")]
        public bool CanChangeOwnObtainedBy {
            get {
                return _canChangeOwnObtainedBy;
            }
            set {
                if( _canChangeOwnObtainedBy == value ) {
                    return;
                }

                _canChangeOwnObtainedBy = value;
                this.OnChanged();
            }
        }
    }
}
