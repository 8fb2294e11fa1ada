/*
 * Abstract, data-contract-serialisable permission set that notifies listeners of changes through
 * the base class's OnChanged. It carries an AccessLevel value and six older boolean flags, each
 * serialised under a fixed name. The AccessLevel doc comment says the flags are used to populate
 * it when it is NotSet. Every setter compares first and returns early, so OnChanged fires only on
 * a real change. SetAll and UnsetAll change the six boolean flags together and leave AccessLevel
 * untouched.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public abstract class BaseUsersPermissions : BasePropertyChangedObject, IBaseUsersPermissions
    {
        #region fields

        private UserPermissionLevel _accessLevel;
        /// <summary>
        /// The flags start true, so a newly constructed object grants every legacy permission until
        /// told otherwise. DataContractSerializer runs neither constructors nor field initialisers,
        /// so a flag missing from the payload reads false.
        /// </summary>
        private bool _hasAccess = true;
        private bool _canAddRecord = true;
        private bool _canModifyRecords = true;
        private bool _canDeleteRecords = true;
        private bool _canArchiveRecords = true;
        private bool _canMarkRecordsForDeletion = true;
        #endregion

        /// <summary>
        /// Assigning through the property raises OnChanged only if NotSet differs from the field's
        /// default enum value.
        /// </summary>
        protected BaseUsersPermissions()
        {
            AccessLevel = UserPermissionLevel.NotSet;
        }

        /// <summary>
        /// This holds the data for all of the original fields
        /// and should be used instead of the orginal fields.
        /// However if AccessLevel is NotSet, that means we need
        /// to populate it from the old fields
        /// </summary>
        [DataMember(Name = "AccessLevel")]
        public UserPermissionLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                // Returning early on an equal value keeps repeated writes of the same level from
                // raising change notifications.
                if (_accessLevel == value) return;

                _accessLevel = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The DataMember name fixes the serialised name, so renaming this or any other flag
        /// property leaves the wire format unchanged.
        /// </summary>
        [DataMember(Name = "HasAccess")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool HasAccess
        {
            get { return _hasAccess; }
            set
            {
                if (_hasAccess == value) return;

                _hasAccess = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanAddRecord")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool CanAddRecord
        {
            get { return _canAddRecord; }
            set
            {
                if (_canAddRecord == value) return;

                _canAddRecord = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanModifyRecords")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool CanModifyRecords
        {
            get { return _canModifyRecords; }
            set
            {
                if (_canModifyRecords == value) return;

                _canModifyRecords = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanDeleteRecords")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool CanDeleteRecords
        {
            get { return _canDeleteRecords; }
            set
            {
                if (_canDeleteRecords == value) return;

                _canDeleteRecords = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanArchiveRecords")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool CanArchiveRecords
        {
            get { return _canArchiveRecords; }
            set
            {
                if (_canArchiveRecords == value) return;

                _canArchiveRecords = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanMarkRecordsForDeletion")]
        [Obsolete("This is being replaced with AccessLevel")]
        public bool CanMarkRecordsForDeletion
        {
            get { return _canMarkRecordsForDeletion; }
            set
            {
                if (_canMarkRecordsForDeletion == value) return;

                _canMarkRecordsForDeletion = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Each assignment goes through its setter, so listeners can see up to six OnChanged calls,
        /// or none if every flag was already true. AccessLevel is not changed.
        /// </summary>
        public void SetAll()
        {
            HasAccess = true;
            CanAddRecord = true;
            CanModifyRecords = true;
            CanDeleteRecords = true;
            CanArchiveRecords = true;
            CanMarkRecordsForDeletion = true;
        }

        /// <summary>
        /// Mirror of SetAll. Only flags that were true raise OnChanged, and AccessLevel keeps its
        /// value.
        /// </summary>
        public void UnsetAll()
        {
            HasAccess = false;
            CanAddRecord = false;
            CanModifyRecords = false;
            CanDeleteRecords = false;
            CanArchiveRecords = false;
            CanMarkRecordsForDeletion = false;
        }
    }
}
