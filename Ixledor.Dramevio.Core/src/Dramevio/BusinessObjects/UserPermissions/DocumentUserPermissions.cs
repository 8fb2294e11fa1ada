/*
 * Carries document permissions: four flags that start true, two template flags that start false,
 * and two per-day integers that start at 0. Every property uses the same pattern: a backing field
 * and a setter that returns early on an equal value and otherwise stores it and calls OnChanged.
 * OnChanged is inherited, since this class does not define it. No setter reads or writes any field
 * but its own.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class DocumentUserPermissions : BaseUsersPermissions, IDocumentUserPermissions {
        /// <summary>
        /// Defaults to true when the object is built through its constructor. With
        /// DataContractSerializer, initializers are not run, so a member missing from the payload
        /// keeps the zero value false instead.
        /// </summary>
        private bool _canRollbackDocument = true;
        [DataMember(Name = "CanRollbackDocument")]
        public bool CanRollbackDocument {
            get {
                return _canRollbackDocument;
            }
            set {
                if( _canRollbackDocument == value ) return;
                _canRollbackDocument = value;
                OnChanged();
            }
        }

        private bool _canShowAuditDocument = true;
        [DataMember(Name = "CanShowAuditDocument")]
        public bool CanShowAuditDocument {
            get {
                return _canShowAuditDocument;
            }
            set {
                if( _canShowAuditDocument == value ) return;
                _canShowAuditDocument = value;
                OnChanged();
            }
        }

        private bool _canShowVersionHistory = true;
        [DataMember(Name = "CanShowVersionHistory")]
        public bool CanShowVersionHistory {
            get {
                return _canShowVersionHistory;
            }
            set {
                if( _canShowVersionHistory == value ) return;
                _canShowVersionHistory = value;
                OnChanged();
            }
        }

        /// <summary>
        /// A separate flag from CanRollbackDocument and the other document flags. Clearing it
        /// leaves them all unchanged.
        /// </summary>
        private bool _canUndoCheckOutDocumentOtherUsers = true;
        [DataMember(Name = "CanUndoCheckOutDocumentOtherUsers")]
        public bool CanUndoCheckOutDocumentOtherUsers {
            get {
                return _canUndoCheckOutDocumentOtherUsers;
            }
            set {
                if( _canUndoCheckOutDocumentOtherUsers == value ) return;
                _canUndoCheckOutDocumentOtherUsers = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Any int is accepted here, including zero and negatives, with no clamping or validation.
        /// Nothing in this class counts or compares anything against the value.
        /// </summary>
        private int _openCountPerDay;
        [DataMember(Name = "OpenCountPerDay")]
        public int OpenCountPerDay {
            get {
                return _openCountPerDay;
            }
            set {
                // Assigning 0 to a fresh object returns here without calling OnChanged, because
                // the field already holds 0.
                if( _openCountPerDay == value ) return;
                _openCountPerDay = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Kept apart from OpenCountPerDay, and setting one never touches the other. For example,
        /// OpenCountPerDay = 5 leaves OpenCvCountPerDay at 0.
        /// </summary>
        private int _openCvCountPerDay;
        [DataMember(Name = "OpenCvCountPerDay")]
        public int OpenCvCountPerDay {
            get {
                return _openCvCountPerDay;
            }
            set {
                if( _openCvCountPerDay == value ) return;
                _openCvCountPerDay = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Has no initializer, so it starts false. A fresh object therefore has both template flags
        /// false until they are assigned, unlike the four flags above.
        /// </summary>
        private bool _canManageGlobalTemplates;
        [DataMember(Name = "CanManageGlobalTemplates")]
        public bool CanManageGlobalTemplates {
            get { return _canManageGlobalTemplates; }
            set {
                if( _canManageGlobalTemplates == value ) { return; }
                _canManageGlobalTemplates = value;
                OnChanged();
            }
        }

        private bool _canCreatePersonalTemplates;
        [DataMember(Name = "CanCreatePersonalTemplates")]
        public bool CanCreatePersonalTemplates {
            get { return _canCreatePersonalTemplates; }
            set {
                if( _canCreatePersonalTemplates == value ) { return; }
                _canCreatePersonalTemplates = value;
                OnChanged();
            }
        }
    }
}
