using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;

namespace Ixledor.Dramevio.Validators
{
	#region PersonSubmissionPostingHistoryValidator class

	/// <summary>
	/// Validates the PersonSubmissionPostingHistory business object. 
	/// </summary>
	public class PersonSubmissionPostingHistoryValidator : BaseDataValidator<IPersonSubmissionPostingHistory>
	{
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public PersonSubmissionPostingHistoryValidator(IPersonSubmissionPostingHistoryManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("PersonSubmissionId"));
            // Each posting of a submission must record the user who posted it.
            this.Add(new RequiredValidator("PostedByUserId"));
        }
        #endregion		 
	}

	#endregion
}
