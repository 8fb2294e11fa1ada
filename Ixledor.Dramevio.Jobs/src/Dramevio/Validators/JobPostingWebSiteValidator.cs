using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{
    #region JobPostingWebSiteValidator class
    /// <summary>
	/// Validates the JobPostingWebSite business object. 
	/// </summary>
	public class JobPostingWebSiteValidator : BaseDataValidator<IJobPostingWebSite>
	{
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobPostingWebSiteValidator(IJobPostingWebSiteManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("Name"));
        }

		#endregion	
	}
	#endregion
}
