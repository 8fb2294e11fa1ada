#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    /// <summary>
    ///     Business object class implementing the <see cref="IBaseMainRecordUserPermissions" /> interface.
    /// </summary>
    [DataContract]
    public abstract class BaseMainRecordUserPermissions : BaseUsersPermissions, IBaseMainRecordUserPermissions
    {
        #region Member variables

        /// <summary>
        /// Every shared main-record right starts true for a new instance. Derived classes such as
        /// the applicant and company permissions inherit all nine rights.
        /// </summary>
        private bool _canAddComment = true;
        private bool _canDeleteComment = true;
        private bool _canDeleteOwnComment = true;
        private bool _canAssignOwner = true;
        private bool _canAssignUserFields = true;
        private bool _canAssignType = true;
        private bool _canAssignCategory = true;
        private bool _canAssignStatus = true;
        private bool _canAssignAccessGroup = true;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        protected BaseMainRecordUserPermissions() { }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets whether the IUser can add comments.
        /// </summary>
        [DataMember(Name = "CanAddComment")]
        public bool CanAddComment
        {
            // Each setter in this base class skips unchanged values and otherwise calls the
            // inherited OnChanged.
            get => _canAddComment;
            set
            {
                if(_canAddComment == value)
                {
                    return;
                }
                _canAddComment = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can delete comments.
        /// </summary>
        [DataMember(Name = "CanDeleteComment")]
        public bool CanDeleteComment
        {
            // Deleting any comment and deleting one's own comment are separate flags. Neither
            // setter implies or updates the other.
            get => _canDeleteComment;
            set
            {
                if(_canDeleteComment == value)
                {
                    return;
                }
                _canDeleteComment = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can delete own comments.
        /// </summary>
        [DataMember(Name = "CanDeleteOwnComment")]
        public bool CanDeleteOwnComment
        {
            get => _canDeleteOwnComment;
            set
            {
                if(_canDeleteOwnComment == value)
                {
                    return;
                }
                _canDeleteOwnComment = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign a status.
        /// </summary>
        [DataMember(Name = "CanAssignStatus")]
        public bool CanAssignStatus
        {
            // Status, category and type are independent rights, each serialized under its own
            // member name.
            get => _canAssignStatus;
            set
            {
                if(_canAssignStatus == value)
                {
                    return;
                }
                _canAssignStatus = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign a category.
        /// </summary>
        [DataMember(Name = "CanAssignCategory")]
        public bool CanAssignCategory
        {
            get => _canAssignCategory;
            set
            {
                if(_canAssignCategory == value)
                {
                    return;
                }
                _canAssignCategory = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign a type.
        /// </summary>
        [DataMember(Name = "CanAssignType")]
        public bool CanAssignType
        {
            get => _canAssignType;
            set
            {
                if(_canAssignType == value)
                {
                    return;
                }
                _canAssignType = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign user fields
        /// </summary>
        [DataMember(Name = "CanAssignUserFields")]
        public bool CanAssignUserFields
        {
            // This covers the user fields of the record. It is independent of the bulk-assign-data
            // right on applicants.
            get => _canAssignUserFields;
            set
            {
                if(_canAssignUserFields == value)
                {
                    return;
                }
                _canAssignUserFields = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign an owner.
        /// </summary>
        [DataMember(Name = "CanAssignOwner")]
        public bool CanAssignOwner
        {
            get => _canAssignOwner;
            set
            {
                if(_canAssignOwner == value)
                {
                    return;
                }
                _canAssignOwner = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign an access group.
        /// </summary>
        [DataMember(Name = "CanAssignAccessGroup")]
        public bool CanAssignAccessGroup
        {
            // This right is per record. The applicant class keeps a separate flag for bulk
            // assignment of access groups.
            get => _canAssignAccessGroup;
            set
            {
                if(_canAssignAccessGroup == value)
                {
                    return;
                }
                _canAssignAccessGroup = value;
                OnChanged();
            }
        }

        #endregion
    }
}
