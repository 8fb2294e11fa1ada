using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{

	#region JobAgencyCompanyLinkValidator class

	/// <summary>
	/// Validates the JobAgencyCompanyLink business object. 
	/// </summary>
	public class JobAgencyCompanyLinkValidator : BaseDataValidator<IJobAgencyCompanyLink>
	{

        #region constructors

		/// <summary>
		/// Constructs this instance and creates a validator for each property.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public JobAgencyCompanyLinkValidator(IJobAgencyCompanyLinkManager manager) : base(manager) 
		{ 
		 	// define the required validators
			this.Add(new RequiredValidator("JobId"));
			// The job, the agency company and the tier level must all be set before the link is
			// saved.
			this.Add(new RequiredValidator("AgencyCompanyId"));
			this.Add(new RequiredValidator("TierLevel"));
		}

		#endregion
	}
	#endregion
}
