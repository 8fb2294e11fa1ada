/*
 * Extends Person with a contact's link to a company, its dates, copied company details and
 * activity counters. Read-only properties build names from these values, work out orphan status
 * from the working-for link, and decide active or ended status against today's date. Two methods
 * copy parts of the contact back out: one copies the company fields into an ICompany, and one
 * copies the person fields into an IPerson. Both overwrite only the fields they name on the object
 * passed in.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using System;
    using System.Collections.Generic;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Lib.Companies;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Compliance;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Common.Lib.Attributes;
    using Ixledor.Common.Lib.Enums;

    public class CompanyContact : Person, ICompanyContact {

        public int PersonId { get; set; }

        public int CompanyId { get; set; }

        /// <summary>
        /// IsOrphaned treats a null here as having no contact above this one, unless IsTopLevel is
        /// set.
        /// </summary>
        public int? WorkingForCompanyContactId { get; set; }     

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool IsInvoiceContact { get; set; }

        public int? MaximumNumberOfCvsToSend { get; set; }

        public int? AssociatedPlacementId { get; set; }

        public WorkType DefaultJobWorkType { get; set; }

        public int? CompanyDepartmentId { get; set; }

        public int? PreviousCompanyContactId { get; set; }

        public ContactLevel ContactLevel { get; set; }

        public bool IsHiringManager { get; set; }

        /// <summary>
        /// Uses only the inherited first and last names; the title and middle name are left out.
        /// </summary>
        public string CompanyContactName {
            get { return PersonNameHelper.FullName(base.FirstName, base.LastName); }
        }

        public string CompanyName { get; set; }

        public bool CompanyIsCustomer { get; set; }

        public bool CompanyIsAgency { get; set; }

        public bool CompanyIsUmbrella { get; set; }

        public bool CompanyIsSupplier { get; set; }

        public bool CompanyIsCompetitor { get; set; }

        public string WorkingForTitle { get; set; }

        public string WorkingForFirstName { get; set; }

        public string WorkingForMiddleName { get; set; }

        public string WorkingForLastName { get; set; }

        public string CompanyDepartmentName { get; set; }

        public int RelatedContactCount { get; set; }


        public int? CompanyStatusColour { get; set; }

        public bool IsTopLevel { get; set; }

        /// <summary>
        /// A top-level contact is never orphaned; otherwise the contact is orphaned whenever
        /// WorkingForCompanyContactId has no value.
        /// </summary>
        public bool IsOrphaned {
            get { return !this.WorkingForCompanyContactId.HasValue && !this.IsTopLevel; }
        }

        /// <summary>
        /// Also requires HasEmployees to be false; HasEmployees is a settable flag supplied from
        /// outside, not counted here.
        /// </summary>
        public bool IsFullyOrphaned {
            get { return this.IsOrphaned && !this.HasEmployees; }
        }

        public int? PreviousCompanyId { get; set; }

        public string PreviousCompanyName { get; set; }

        public int? MovedToCompanyId { get; set; }

        public string MovedToCompanyName { get; set; }

        public int JobCount { get; set; }

        public int LiveJobCount { get; set; }

        public int ActiveJobCount { get; set; }

        public int PrePlacementCount { get; set; }

        public int PlacementCount { get; set; }

        public int LivePlacementCount { get; set; }

        public int ActivePlacementCount { get; set; }

        public int PermanentPlacementCount { get; set; }

        public int ContractPlacementCount { get; set; }

        public int TemporaryPlacementCount { get; set; }

        public int InterviewCount { get; set; }

        public int JobOfferCount { get; set; }

        public int AppliedCount { get; set; }

        public int ShortlistCount { get; set; }

        public int CvSubmissionCount { get; set; }

        public int MarketedCvSubmissionCount { get; set; }

        public int? InheritedAccessUserGroupId { get; set; }

        public RecordStatus CompanyRecordStatus { get; set; }

        public int? CompanyContactId { get; set; }

        public string LinkedInUrlSearch { get; set; }

        public string RecordGroupIds { get; set; }

        public string OwnerIds { get; set; }

        public string SourceIds { get; set; }
        
        /// <summary>
        /// Built from the working-for first and last names only; WorkingForTitle and
        /// WorkingForMiddleName are not used.
        /// </summary>
        public string WorkingForContactName {
            get { return PersonNameHelper.FullName(WorkingForFirstName, WorkingForLastName); }
        }

        /// <summary>
        /// Passes null as the second part, whereas Company.Initials passes an empty string.
        /// </summary>
        public string CompanyInitials {
            get { return PersonNameHelper.Initials(CompanyName, null); }
        }

        /// <summary>
        /// This property and the two below expose inherited person values under contact-prefixed
        /// names; they store nothing of their own.
        /// </summary>
        public DateTime? LastContactContactedDateTime {
            get { return LastContactedDateTime; }
        }


        public string ContactKnownAs {
            get { return KnownAs; }
        }

        public string ContactInitials {
            get { return Initials; }
        }

        public List<IApplicantTypeLink> RecruitsForItems { get; set; }
        public bool HasRecruitsForItems {
            get { return RecruitsForItems?.Count > 0; }
        }

        [DataAdaptor(Prefix = "Company", DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        /// <summary>
        /// The record name is the inherited person Name, and the description below is the job
        /// title.
        /// </summary>
        public override string RecordName {
            get {
                return this.Name;
            }
        }

        public override string RecordDescription {
            get {
                return this.JobTitle;
            }
        }

        public BusinessTermsStatus? TermsStatus {get;set;}
        public string TermsStatusName { get; set; }

        /// <summary>
        /// The dates are compared with DateTime.Today, which is midnight, and both ends are
        /// inclusive; a missing date leaves that end open. An EndDate of today still counts as
        /// active. A StartDate later today with a time part is later than Today, so it counts as
        /// inactive until tomorrow.
        /// </summary>
        public bool IsActive {
            get {
                return this.RecordStatus == RecordStatus.Active &&
                    (!this.StartDate.HasValue || this.StartDate.Value <= DateTime.Today) && 
                    (!this.EndDate.HasValue || this.EndDate.Value >= DateTime.Today);
            }
        }

        /// <summary>
        /// Ignores RecordStatus. A contact whose StartDate is in the future is neither active nor
        /// ended.
        /// </summary>
        public bool IsEnded {
            get {
                return this.EndDate.HasValue && this.EndDate.Value < DateTime.Today;
            }
        }

        public string CompanyDefaultTelephone { get; set; }

        public string CompanyDefaultExtension { get; set; }

        /// <summary>
        /// Telephone "0123 456" with extension "789" gives "0123 456 789"; a null extension gives
        /// the number alone. An empty extension leaves a trailing space, and a null telephone with
        /// extension "12" gives " 12".
        /// </summary>
        public string CompanyFullTelephoneNumber {
            get { return CompanyDefaultTelephone + (CompanyDefaultExtension == null ? "" : " " + CompanyDefaultExtension); }
        }
        public bool IsDepartmentOwner { get; set; }

        public bool HasEmployees { get; set; }


        /// <summary>
        /// Sets Id from CompanyId, plus the name and the five type flags; other company fields stay
        /// as they were. A null company throws NullReferenceException at the first assignment.
        /// </summary>
        public void AssignCompanyProperties(ICompany company) {
            company.Id = this.CompanyId;
            company.Name = this.CompanyName;
            company.IsAgency = this.CompanyIsAgency;
            company.IsSupplier = this.CompanyIsSupplier;
            company.IsCompetitor = this.CompanyIsCompetitor;
            company.IsCustomer = this.CompanyIsCustomer;
            company.IsUmbrella = this.CompanyIsUmbrella;
        }

        /// <summary>
        /// The person's Id comes from PersonId, not from this contact's own Id; names, job title,
        /// known-as text and the three birth parts are copied, and every other field is left
        /// unchanged.
        /// </summary>
        public void AssignPersonProperties(IPerson person) {
            person.Id = this.PersonId;
            person.Title = base.Title;
            person.FirstName = base.FirstName;
            person.MiddleName = base.MiddleName;
            person.LastName = base.LastName;
            person.JobTitle = base.JobTitle;
            person.KnownAs = base.KnownAs;
            person.BirthDay = base.BirthDay;
            person.BirthMonth = base.BirthMonth;
            person.BirthYear = base.BirthYear;
        }

    }

}
