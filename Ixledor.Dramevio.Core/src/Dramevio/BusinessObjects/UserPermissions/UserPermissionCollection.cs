/*
 * Groups the permission objects for each area into one data-contract object with change
 * notification. The areas are applicant, company, contact, job, placement, documents, general,
 * management utility and compliance. Every area follows the same pattern: a backing field, a
 * getter that fills the field on first read, and a setter that stores the result of
 * CreatePropertyChangedObject. Explicit interface members return the same properties, so callers
 * using the interface share the instances and the first-read behaviour. During deserialization,
 * each member present in the payload is written through its setter.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    [DataContract]
    public class UserPermissionCollection : BasePropertyChangedObject, IUserPermissionCollection
    {
        /// <summary>
        /// Backing fields stay null until a getter or setter assigns them. Code in this class
        /// should go through the properties so the first-read initialisation runs.
        /// </summary>
        private ApplicantUserPermissions _applicant;
        private CompanyUserPermissions _company;
        private CompanyContactUserPermissions _companyContact;
        private JobUserPermissions _job;
        private PlacementUserPermissions _placement;
        private DocumentUserPermissions _documents;
        private UserGeneralPermissions _general;
	    private ManagementUtilityUserPermissions _managementUtility;
        private ComplianceUserPermissions _compliance;

        /// <inheritdoc />
        [DataMember(Name = "Applicant")]
        public ApplicantUserPermissions Applicant
        {
            // While the field is null, the result of CreatePropertyChangedObject with a null value
            // is stored and returned. Once the field is set, later reads return it without calling
            // the base class again.
            get => _applicant ?? (_applicant = CreatePropertyChangedObject(_applicant, null));
            // The setter never stores value directly; it keeps whatever
            // CreatePropertyChangedObject returns for the old and new objects. If that result is
            // null, the next read fills the field again through the getter.
            set => _applicant = CreatePropertyChangedObject(_applicant, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "Company")]
        public CompanyUserPermissions Company
        {
            // Same lazy read and wrapped write as Applicant. All nine areas must keep this shape
            // so reads and writes behave alike.
            get => _company ?? (_company = CreatePropertyChangedObject(_company, null));
            set => _company = CreatePropertyChangedObject(_company, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "CompanyContact")]
        public CompanyContactUserPermissions CompanyContact
        {
            get => _companyContact ?? (_companyContact = CreatePropertyChangedObject(_companyContact, null));
            set => _companyContact = CreatePropertyChangedObject(_companyContact, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "Job")]
        public JobUserPermissions Job
        {
            get => _job ?? (_job = CreatePropertyChangedObject(_job, null));
            set => _job = CreatePropertyChangedObject(_job, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "Placement")]
        public PlacementUserPermissions Placement
        {
            get => _placement ?? (_placement = CreatePropertyChangedObject(_placement, null));
            set => _placement = CreatePropertyChangedObject(_placement, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "Documents")]
        public DocumentUserPermissions Documents
        {
            get => _documents ?? (_documents = CreatePropertyChangedObject(_documents, null));
            set => _documents = CreatePropertyChangedObject(_documents, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "General")]
        public UserGeneralPermissions General
        {
            get => _general ?? (_general = CreatePropertyChangedObject(_general, null));
            set => _general = CreatePropertyChangedObject(_general, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "ManagementUtility")]
        public ManagementUtilityUserPermissions ManagementUtility
        {
            get => _managementUtility ?? (_managementUtility = CreatePropertyChangedObject(_managementUtility, null));
            set => _managementUtility = CreatePropertyChangedObject(_managementUtility, value);
        }

        /// <inheritdoc />
        [DataMember(Name = "Compliance")]
        public ComplianceUserPermissions Compliance
        {
            // Compliance follows the same pattern. A new area needs a field, a property with this
            // getter and setter, a DataMember name, and an explicit interface member below.
            get => _compliance ?? (_compliance = CreatePropertyChangedObject(_compliance, null));
            set => _compliance = CreatePropertyChangedObject(_compliance, value);
        }

        /// <summary>
        /// Each explicit member returns the concrete property, not the field. An interface read on
        /// a fresh collection therefore runs the same first-read initialisation.
        /// </summary>
        IApplicantUserPermissions IUserPermissionCollection.Applicant => Applicant;

        ICompanyUserPermissions IUserPermissionCollection.Company => Company;

        ICompanyContactUserPermissions IUserPermissionCollection.CompanyContact => CompanyContact;

        IDocumentUserPermissions IUserPermissionCollection.Documents => Documents;

        IUserGeneralPermissions IUserPermissionCollection.General => General;

        IJobUserPermissions IUserPermissionCollection.Job => Job;

        IPlacementUserPermissions IUserPermissionCollection.Placement => Placement;

        IManagementUtilityUserPermissions IUserPermissionCollection.ManagementUtility => ManagementUtility;

        IComplianceUserPermissions IUserPermissionCollection.Compliance => Compliance;
    }
}
