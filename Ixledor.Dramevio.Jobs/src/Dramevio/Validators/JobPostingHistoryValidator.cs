using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{
	#region JobPostingHistoryValidator class

	/// <summary>
	/// Validates the JobPostingHistory business object. 
	/// </summary>
	public class JobPostingHistoryValidator : BaseDataValidator<IJobPostingHistory>
	{ 
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobPostingHistoryValidator(IJobPostingHistoryManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("JobId"));
            // A posting history entry must name both the job and the posting provider.
            this.Add(new RequiredValidator("PostingProvider"));
        }
        #endregion		 
	}

	#endregion
}
