/*
 * Keeps the user override permissions of the global settings in one observable collection, exposed
 * two ways: as a concrete array for the data contract and as a live list through the interface.
 * Both setters refill that same collection instance, so its CollectionChanged subscription to the
 * base handler stays in place. Deserialization builds the collection in an OnDeserializing
 * callback because the constructor does not run then.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContractAttribute]
    public class PermissionOverrideSettingCollection : BasePropertyChangedObject, IPermissionOverrideSettingCollection
    {
        #region Initialization
        public PermissionOverrideSettingCollection()
        {
            // Created once per instance. Setters replace its contents rather than the instance, so
            // the CollectionChanged subscription stays attached.
            _userOverridePermissions = new ObservableCollection<IUserOverridePermission>();
            _userOverridePermissions.CollectionChanged += OnCollectionChanged;
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            _userOverridePermissions = new ObservableCollection<IUserOverridePermission>();
            _userOverridePermissions.CollectionChanged += OnCollectionChanged;
        }
        #endregion

        #region Properties
        private ObservableCollection<IUserOverridePermission> _userOverridePermissions;
        [DataMemberAttribute(Name = "UserOverridePermission")]
        public UserOverridePermission[] UserOverridePermission
        {
            get
            {
                // Returns a new array on each read, so changes made to the array do not reach the
                // collection. Cast requires every element to be a UserOverridePermission and
                // throws InvalidCastException otherwise.
                return _userOverridePermissions.Cast<UserOverridePermission>().ToArray();
            }
            set
            {
                _userOverridePermissions.Clear();
                _userOverridePermissions.AddRange(value);
            }
        }

        IList<IUserOverridePermission> IPermissionOverrideSettingCollection.UserOverridePermissions
        {
            get
            {
                // Returns the live collection itself, so adds and removals made through the
                // interface raise CollectionChanged.
                return _userOverridePermissions;
            }
            set
            {
                // Passing in the list this getter returned empties it, because Clear runs on that
                // same instance before AddRange reads it.
                _userOverridePermissions.Clear();
                _userOverridePermissions.AddRange(value);
            }
        }
        #endregion

        public bool HasOverideUserForArea(PermissionOverrideArea area)
        {
            return false;
        }

        public IPermissionOverideAreaSettings GetSettingsForArea(PermissionOverrideArea area)
        {
            return null;
        }

    }

    public class UserOverridePermission : IUserOverridePermission
    {
        public int UserId { get;  set; }
        /// <summary>
        /// Left null on a new instance; nothing here creates the list.
        /// </summary>
        public IList<IPermissionOverideAreaSettings> AreaSettings { get; set; }
    }
}
