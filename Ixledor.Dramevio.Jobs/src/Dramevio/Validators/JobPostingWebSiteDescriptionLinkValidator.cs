using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{
    #region JobPostingWebSiteDescriptionLinkValidator class
    /// <summary>
	/// Validates the JobPostingWebSiteDescriptionLink business object. 
	/// </summary>
	public class JobPostingWebSiteDescriptionLinkValidator : BaseDataValidator<IJobPostingWebSiteDescriptionLink>
	{
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobPostingWebSiteDescriptionLinkValidator(IJobPostingWebSiteDescriptionLinkManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("JobPostingWebSiteId"));
            // A link needs both ends set, the posting web site and the job description.
            this.Add(new RequiredValidator("JobDescriptionId"));
        }

        #endregion		
   
	}
	#endregion
}
