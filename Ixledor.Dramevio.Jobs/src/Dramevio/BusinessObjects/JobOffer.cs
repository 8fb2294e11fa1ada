namespace Ixledor.Dramevio.BusinessObjects
{
    using System;
    using System.Runtime.Serialization;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.Placements;

    /// <summary>
    /// A business object class to represent a job offer
    /// </summary>
    [DataContract]
    public sealed class JobOffer : SubmissionShared, IJobOffer
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the JobOffer class
        /// </summary>
        public JobOffer()
        {
            // Every offer starts at the JobOffer submission level. Deserialization through
            // DataContract does not run this constructor, so that level and the default below are
            // not set on that path.
            this.ThisSubmissionLevel = PersonSubmissionLevelRecordType.JobOffer;
            // Offers are numbered from 1, so a new offer counts as the candidate's first until a
            // real number is assigned.
            this.OfferNumber = 1;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the Offered Date
        /// </summary>
        [DataMember(Name = "StartDateTime")]
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the Charge value
        /// </summary>
        [DataMember(Name = "ChargeValue")]
        public decimal? ChargeValue { get; set; }

        /// <summary>
        /// Gets or sets the Candidate Salary
        /// </summary>
        [DataMember(Name = "PaymentValue")]
        public decimal PaymentValue { get; set; }

        /// <summary>
        /// Gets or sets the charge interval
        /// </summary>
        [DataMember(Name = "ChargeInterval")]
        public ChargePaymentInterval? ChargeInterval { get; set; }

        /// <summary>
        /// Gets or sets the Candidate Salary Interval
        /// </summary>
        [DataMember(Name = "PaymentInterval")]
        public ChargePaymentInterval PaymentInterval { get; set; }

        /// <summary>
        /// Gets or sets the Candidate Salary Currency Id
        /// </summary>
        [DataMember(Name = "PaymentCurrencyId")]
        public int PaymentCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the Candidate Salary Currency
        /// </summary>
        [DataMember(Name = "PaymentCurrency")]
        public string PaymentCurrency { get; set; }

        /// <summary>
        /// Gets or sets the Charge Currency Id (from the job)
        /// </summary>
        [DataMember(Name = "ChargeCurrencyId")]
        public int ChargeCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the Offer Details
        /// </summary>
        [DataMember(Name = "Details")]
        public string Details { get; set; }

        /// <summary>
        /// Gets or sets the Special Conditions
        /// </summary>
        [DataMember(Name = "SpecialConditions")]
        public string SpecialConditions { get; set; }

        /// <summary>
        /// Gets or sets the Perks And Benefits
        /// </summary>
        [DataMember(Name = "PerksAndBenefits")]
        public string PerksAndBenefits { get; set; }

        /// <summary>
        /// Gets or sets the Conditions
        /// </summary>
        [DataMember(Name = "Conditions")]
        public string Conditions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if this is conditional
        /// </summary>
        [DataMember(Name = "IsConditional")]
        public bool IsConditional { get; set; }

        /// <summary>
        /// Gets or sets the End Date
        /// </summary>
        [DataMember(Name = "EndDateTime")]
        public DateTime? EndDateTime { get; set; }

        /// <summary>
        /// Gets or sets the user who gained the response
        /// </summary>
        [DataMember(Name = "ObtainedByUserId")]
        public int? ObtainedByUserId { get; set; }

        #endregion // Public Properties

        #region IJobOffer

        /// <summary>
        /// Gets or sets the IsLatestOffer value
        /// </summary>
        public bool IsLatestOffer { get; set; }

        /// <summary>
        /// Gets or sets the Title of the CompanyContact
        /// </summary>
        public string CompanyContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the FirstName of the CompanyContact
        /// </summary>
        public string CompanyContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the MiddleName of the CompanyContact
        /// </summary>
        public string CompanyContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the LastName of the CompanyContact
        /// </summary>
        public string CompanyContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the JobTitle of the CompanyContact
        /// </summary>
        public string CompanyContactJobTitle { get; set; }

        /// <summary>
        /// Gets or sets the default telephone number to use on direct marketing
        /// </summary>
        [DataMember(Name = "DefaultTelephone")]
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the default email to use on direct marketing
        /// </summary>
        [DataMember(Name = "DefaultEmail")]
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the Status Type value
        /// </summary>
        public JobOfferStatus StatusType { get; set; }

        /// <summary>
        /// Gets or sets the job reference of the job attached to the job offer
        /// </summary>
        [DataMember(Name = "JobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the JobStartDate is the estimated start date of the job attached to this job offer.
        /// </summary>
        [DataMember(Name = "JobStartDate")]
        public DateTime? JobStartDate { get; set; }

        /// <summary>
        /// Gets or sets the JobEndDate is the estimated end date of the job attached to this job offer.
        /// </summary>
        [DataMember(Name = "JobEndDate")]
        public DateTime? JobEndDate { get; set; }

        /// <summary>
        /// Gets or sets the job status of the job attached to this job offer.
        /// </summary>
        public int? JobStatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the job status
        /// </summary>
        public string JobStatusName { get; set; }

        /// <summary>
        /// Gets or sets the status colour of the job attached to this job offer.
        /// </summary>
        public int? JobStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the person status of the person attached to this job offer.
        /// </summary>
        public int? PersonStatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the person status
        /// </summary>
        public string PersonStatusName { get; set; }

        /// <summary>
        /// Gets or sets the job company contact Id
        /// </summary>
        public int? JobCompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets the job company contact title
        /// </summary>
        public string JobCompanyContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the job company contact first name
        /// </summary>
        public string JobCompanyContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the job company contact middle name
        /// </summary>
        public string JobCompanyContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the job company contact lastname
        /// </summary>
        public string JobCompanyContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the job company contact job title
        /// </summary>
        public string JobCompanyContactJobTitle { get; set; }

        /// <summary>
        /// Gets or sets the job company's default telephone number
        /// </summary>
        public string JobCompanyContactDefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the job company's default email
        /// </summary>
        public string JobCompanyContactDefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the person's default telephone number
        /// </summary>
        public string PersonDefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the person's default email
        /// </summary>
        public string PersonDefaultEmail { get; set; }

        /// <summary>
        /// Gets the OfferedDate for the job offer.
        /// </summary>
        public DateTime? OfferedDate
        {
            // The offered date is always the start date, wrapped as nullable, so it is never null
            // even when StartDateTime is left at its default value.
            get { return this.StartDateTime; }
        }

        /// <summary>
        /// Gets or sets the RejectedDate for the job offer.
        /// </summary>
        public DateTime? RejectedDate { get; set; }

        /// <summary>
        /// Gets or sets the SourceMediaId 
        /// </summary>
        public int? SourceMediaId { get; set; }

        /// <summary>
        /// Gets or sets the SourceMediaName 
        /// </summary>
        public string SourceMediaName { get; set; }

        /// <summary>
        /// Gets or sets the CvSubmittedDateTime 
        /// </summary>
        public DateTime? CvSubmittedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the users first name who sent the submission to the client
        /// </summary>
        public string CvSubmittedUserFirstName { get; set; }

        /// <summary>
        /// Gets or sets the users last name who sent the submission to the client
        /// </summary>
        public string CvSubmittedUserLastName { get; set; }

        /// <summary>
        /// Gets or sets the OfferNumber - order of offers for candidate
        /// </summary>
        public int OfferNumber { get; set; }

        /// <summary>
        /// Gets or sets the ApprovedByUserId
        /// </summary>
        public int? ApprovedByUserId { get; set; }

        /// <summary>
        /// Gets or sets the ExpiryDays
        /// </summary>
        public int? ExpiryDays { get; set; }

        /// <summary>
        /// Gets or sets the CvSubmittedElapsedDays
        /// </summary>
        public int? CvSubmittedElapsedDays { get; set; }

        /// <summary>
        /// Gets or sets the CompanyAttributeCount
        /// </summary>
        public int CompanyAttributeCount { get; set; }

        /// <summary>
        /// Gets a value indicating if the job offer has been superseded by a subsiquent job offer
        /// </summary>
        public override bool HasBeenSuperseded
        {
            get
            {
                // An offer counts as superseded exactly when it is not flagged as the latest, so
                // whoever loads IsLatestOffer decides this.
                return !this.IsLatestOffer;
            }
        }

        /// <summary>
        /// Gets or sets the ObtainedByUserFirstName
        /// </summary>
        public string ObtainedByUserFirstName { get; set; }

        /// <summary>
        /// Gets or sets the ObtainedByUserLastName
        /// </summary>
        public string ObtainedByUserLastName { get; set; }

        /// <summary>
        /// Gets or sets the LastConfirmationSentDateTime
        /// </summary>
        public DateTime? LastConfirmationSentDateTime { get; set; }

        /// <summary>
        /// Gets or sets the HighestOfferNumber
        /// </summary>
        public int HighestOfferNumber { get; set; }

        #endregion IJobOffer

        #region IJobOffer Extras

        /// <summary>
        /// Gets the name of the candidate
        /// </summary>
        public string PersonsName
        {
            get
            {
                // Like the other name helpers here, the middle name is left out of the display
                // name.
                return PersonNameHelper.FullName(this.PersonFirstName, this.PersonLastName);
            }
        }

        /// <summary>
        /// Gets the name of the company contact
        /// </summary>
        public string CompanyContactName
        {
            get
            {
                return PersonNameHelper.FullName(this.CompanyContactFirstName, this.CompanyContactLastName);
            }
        }

        /// <summary>
        /// Gets the name of the candidate of the user that sent the submission to the client
        /// </summary>
        public string SubmittedByUsersName
        {
            get
            {
                return PersonNameHelper.FullName(this.CvSubmittedUserFirstName, this.CvSubmittedUserLastName);
            }
        }

        /// <summary>
        /// Gets the name of the company contact of the required job
        /// </summary>
        public string JobCompanyContactName
        {
            get
            {
                return PersonNameHelper.FullName(this.JobCompanyContactFirstName, this.JobCompanyContactLastName);
            }
        }

        /// <summary>
        /// Gets a value indicating if the submission has a level of status
        /// </summary>
        public bool IsCurrent
        {
            get
            {
                // An offer is current only when its own submission level is the person's current
                // one; both Ids come from the base class.
                return this.CurrentPersonSubmissionLevelId == this.PersonSubmissionLevelId;
            }
        }

        /// <summary>
        /// Gets the name of the candidate of the user who obtained the response
        /// </summary>
        public string ObtainedByUsersName
        {
            get
            {
                return PersonNameHelper.FullName(this.ObtainedByUserFirstName, this.ObtainedByUserLastName);
            }
        }

        /// <summary>
        /// Gets or sets the notes of the job offer
        /// </summary>
        public string Notes { get; set; }

        #endregion IJobOffer Extras
    }
}
