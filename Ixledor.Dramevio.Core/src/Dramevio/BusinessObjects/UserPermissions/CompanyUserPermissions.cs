#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    /// <summary>
    ///     Business object class implementing the <see cref="ICompanyUserPermissions" /> interface.
    /// </summary>
    [DataContract]
    public class CompanyUserPermissions : BaseMainRecordUserPermissions, ICompanyUserPermissions
    {
        #region Member variables

        /// <summary>
        /// All company rights start true, along with the inherited main-record rights. A
        /// deserialized instance gets true only for members present in the data.
        /// </summary>
        private bool _canModifyName = true;
        private bool _updateTerms = true;
        private bool _canManageCostCentres = true;
        private bool _canViewCostCentres = true;
        private bool _canManageAttributes = true;
        private bool _canManageAssignees = true;
        private bool _canCreateCompetitors = true;
        private bool _canCreateUmbrellaCompanies = true;
        private bool _canCreateAgencies = true;
        private bool _canCreateSuppliers = true;
        private bool _canCreateCustomers = true;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets whether the IUser can modify the Company name.
        /// </summary>
        [DataMember(Name = "CanModifyName")]
        public bool CanModifyName
        {
            // Each setter here returns early when the value is unchanged and otherwise calls
            // OnChanged.
            get => _canModifyName;
            set
            {
                if(_canModifyName == value)
                {
                    return;
                }
                _canModifyName = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can update the terms for a company.
        /// </summary>
        [DataMember(Name = "CanUpdateTerms")]
        public bool CanUpdateTerms
        {
            // The field name _updateTerms differs from the property, but the serialized member
            // name "CanUpdateTerms" is what stored data matches on.
            get => _updateTerms;
            set
            {
                if(_updateTerms == value)
                {
                    return;
                }
                _updateTerms = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can manage cost centres.
        /// </summary>
        [DataMember(Name = "CanManageCostCentres")]
        public bool CanManageCostCentres
        {
            get => _canManageCostCentres;
            set
            {
                if(_canManageCostCentres == value)
                {
                    return;
                }
                _canManageCostCentres = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can view cost centres.
        /// </summary>
        [DataMember(Name = "CanViewCostCentres")]
        public bool CanViewCostCentres
        {
            // Viewing and managing cost centres are independent flags. Neither setter updates the
            // other.
            get => _canViewCostCentres;
            set
            {
                if(_canViewCostCentres == value)
                {
                    return;
                }
                _canViewCostCentres = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can manage attributes.
        /// </summary>
        [DataMember(Name = "CanManageAttributes")]
        public bool CanManageAttributes
        {
            get => _canManageAttributes;
            set
            {
                if(_canManageAttributes == value)
                {
                    return;
                }
                _canManageAttributes = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can manage assignees.
        /// </summary>
        [DataMember(Name = "CanManageAssignees")]
        public bool CanManageAssignees
        {
            // This flag is separate from CompanyContactUserPermissions.CanManageAssignees.
            // Changing one does not change the other.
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
        ///     Gets or sets whether the IUser can create competitors.
        /// </summary>
        [DataMember(Name = "CanCreateCompetitors")]
        public bool CanCreateCompetitors
        {
            // Each company kind has its own create right, and no setter here couples them.
            get => _canCreateCompetitors;
            set
            {
                if(_canCreateCompetitors == value)
                {
                    return;
                }
                _canCreateCompetitors = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can create umbrella companies.
        /// </summary>
        [DataMember(Name = "CanCreateUmbrellaCompanies")]
        public bool CanCreateUmbrellaCompanies
        {
            get => _canCreateUmbrellaCompanies;
            set
            {
                if(_canCreateUmbrellaCompanies == value)
                {
                    return;
                }
                _canCreateUmbrellaCompanies = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can create suppliers.
        /// </summary>
        [DataMember(Name = "CanCreateSuppliers")]
        public bool CanCreateSuppliers
        {
            get => _canCreateSuppliers;
            set
            {
                if(_canCreateSuppliers == value)
                {
                    return;
                }
                _canCreateSuppliers = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can create agencies.
        /// </summary>
        [DataMember(Name = "CanCreateAgencies")]
        public bool CanCreateAgencies
        {
            get => _canCreateAgencies;
            set
            {
                if(_canCreateAgencies == value)
                {
                    return;
                }
                _canCreateAgencies = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can create customers.
        /// </summary>
        [DataMember(Name = "CanCreateCustomers")]
        public bool CanCreateCustomers
        {
            get => _canCreateCustomers;
            set
            {
                if(_canCreateCustomers == value)
                {
                    return;
                }
                _canCreateCustomers = value;
                OnChanged();
            }
        }

        #endregion
    }
}
