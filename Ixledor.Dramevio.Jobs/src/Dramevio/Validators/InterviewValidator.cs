using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Common;


namespace Ixledor.Dramevio.Validators
{

	#region InterviewValidator class
	/// <summary>
	/// Validates the Interview business object. 
	/// </summary>
	public class InterviewValidator : BaseDataValidator<IInterview>
	{ 
		#region constructors

		/// <summary>
		/// Constructs this instance and creates a validator for each property.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public InterviewValidator(IInterviewManager manager) : base(manager)
		{ 
			// define the required validators
			this.Add(new StringLengthValidator("Location", 0, 200));
			this.Add(new RequiredValidator("PersonId"));
			this.Add(new RequiredValidator("StatusListItemId")); 
			this.Add(new RequiredValidator("PersonSubmissionLevelId") { AllowedOnImport = true }); 			 
		}

        #endregion 

        #region Methods

        /// <summary>
        /// Validates Interview group.
        /// </summary>
        /// <param name="item">The IInterview to validate.</param>
        /// <param name="mode">The workspace action mode indicating add edit or delete.</param>
        /// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>
        /// <param name="isCommit">indicates whether action is commit.</param>        
        /// <returns><b>true</b> if valid.</returns>       
        protected override bool ValidateGroup(IInterview item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool isValid = true;
            // This fails only when all three links are missing. Any one of a submission, contact
            // or job is enough to pass.
            if (item.PersonSubmissionId == 0 
                && !item.CompanyContactId.HasValue 
                && !item.JobId.HasValue)
            {
                // The message is raised on all three fields, so the user sees each field that
                // could satisfy the rule.
                AddCustomExceptionMessage("PersonSubmissionId", ValidationType.Validation);
                AddCustomExceptionMessage("CompanyContactId", ValidationType.Validation);
                AddCustomExceptionMessage("JobId", ValidationType.Validation);
                isValid = false;
            }
            // Drafts may be saved without a date. Only a non-draft interview needs one.
            if (!item.IsDraft)
            {
                if (item.InterviewDateTime == null)
                {
                    AddCustomExceptionMessage("InterviewDateTime", ValidationType.Validation);
                    isValid = false;
                }
            }
            // This also returns false if either rule above fails, not only the required
            // validators.
            return isValid;
        }
        #endregion
    }
    #endregion
}
