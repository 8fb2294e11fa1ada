using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;


namespace Ixledor.Dramevio.Validators
{
	#region JobOfferValidator class
	/// <summary>
	/// Validates the JobOffer business object. 
	/// </summary>
    public class JobOfferValidator : BaseDataValidator<IJobOffer>
    {
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobOfferValidator(IJobOfferManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("PersonId"));
            this.Add(new RequiredValidator("JobId"));
            this.Add(new RequiredValidator("CompanyContactId"));
            // This rejects the IntervalType.None value, so an offer must carry a real payment
            // interval.
            this.Add(new EqualsValidator("PaymentInterval", IntervalType.None, EqualValidationOption.NotEqual));
            this.Add(new RequiredValidator("PaymentCurrencyId"));
            this.Add(new RequiredValidator("StatusListItemId"));
            // The submission level is required, but it is marked AllowedOnImport like the same
            // rule on Interview.
            this.Add(new RequiredValidator("PersonSubmissionLevelId") { AllowedOnImport = true });
        }
        #endregion 
    }
    #endregion
}
