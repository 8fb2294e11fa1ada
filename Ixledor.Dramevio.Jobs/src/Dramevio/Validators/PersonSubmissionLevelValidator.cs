using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects.Validators;

namespace Ixledor.Dramevio.Validators
{
    #region PersonSubmissionLevelValidator class

    /// <summary>
    /// Validates the PersonSubmissionLevel business object. 
    /// </summary>
    public class PersonSubmissionLevelValidator : BaseDataValidator<IPersonSubmissionLevel>
    {
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public PersonSubmissionLevelValidator(IPersonSubmissionLevelManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("PersonSubmissionId") { AllowedOnImport = true });
            this.Add(new RequiredValidator("StatusListItemId"));
            // The None record type is rejected, so a level must say which kind of record it is.
            this.Add(new EqualsValidator("RecordType", PersonSubmissionLevelRecordType.None, EqualValidationOption.NotEqual));
        }
        #endregion
        
	}
	#endregion
}
