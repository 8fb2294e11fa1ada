using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{
	#region PersonSubmissionAgreementValidator class

	/// <summary>
	/// Validates the PersonSubmissionAgreement business object. 
	/// </summary>
	public class PersonSubmissionAgreementValidator : BaseDataValidator<IPersonSubmissionAgreement>
	{ 
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public PersonSubmissionAgreementValidator(IPersonSubmissionAgreementManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new EqualsValidator("AgreementSource", PersonSubmissionAgreementSource.None, EqualValidationOption.NotEqual));
            // NoAgreement is rejected, so every saved agreement carries a real status.
            this.Add(new EqualsValidator("AgreementStatus", PersonSubmissionAgreementStatus.NoAgreement, EqualValidationOption.NotEqual));
            this.Add(new RequiredValidator("PersonSubmissionId"));
        }
        #endregion

		/// <summary>
		/// Validates PersonSubmissionAgreement group.
		/// </summary>
		/// <param name="item">The IPersonSubmissionAgreement to validate.</param>
		/// <param name="mode">The workspace action mode indicating add edit or delete.</param>
		/// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>	  
		/// <param name="isCommit">indicates whether action is commit.</param>		
		/// <returns><b>true</b> if valid.</returns>		
		protected override bool ValidateGroup(IPersonSubmissionAgreement item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			// An Open agreement needs a document unless it came from the online form. An
			// Onlineform source or any other status skips the check.
			if (item.AgreementSource != PersonSubmissionAgreementSource.Onlineform &&
				item.AgreementStatus == PersonSubmissionAgreementStatus.Open)
			{
				if (item.DocumentFileId == null)
				{
					// The error is put on DocumentFileId so the user is pointed at the missing
					// file.
					AddCustomExceptionMessage("DocumentFileId", ValidationType.Validation);
					isValid = false;
				}
			}

			return isValid;
		}
	}
	#endregion
}
