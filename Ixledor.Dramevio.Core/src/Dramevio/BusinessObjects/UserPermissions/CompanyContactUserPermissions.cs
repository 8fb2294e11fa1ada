#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    /// <summary>
    ///     Business object class implementing the <see cref="ICompanyContactUserPermissions" /> interface.
    /// </summary>
    [DataContract]
    public class CompanyContactUserPermissions : BaseUsersPermissions, ICompanyContactUserPermissions
    {
        #region Member variables

        /// <summary>
        /// This class derives from BaseUsersPermissions rather than the main-record base, so it has
        /// none of the comment, owner or status rights. Both of its rights start true.
        /// </summary>
        private bool _canManageAssignees = true;
        private bool _canUpdateExclusions = true;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets whether the IUser has the right to manage assignees.
        /// </summary>
        [DataMember(Name = "CanManageAssignees")]
        public bool CanManageAssignees
        {
            // The setter skips unchanged values, so a notification is raised only on a real
            // change.
            get => _canManageAssignees;
            set
            {
                if(_canManageAssignees == value)
                {
                    return;
                }
                _canManageAssignees = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can update Bulk Mail Exclusions
        /// </summary>
        [DataMember(Name = "CanUpdateExclusions")]
        public bool CanUpdateExclusions
        {
            // This flag is serialized as "CanUpdateExclusions". It is separate from the applicant
            // class's "CanUpdateMailExclusions".
            get => _canUpdateExclusions;
            set
            {
                if(_canUpdateExclusions == value)
                {
                    return;
                }
                _canUpdateExclusions = value;
                OnChanged();
            }
        }

        #endregion
    }
}
