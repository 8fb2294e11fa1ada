using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;


namespace Ixledor.Dramevio.Validators
{
    #region JobDescriptionValidator class
    /// <summary>
    /// Validates the JobDescription business object. 
    /// </summary>
    public class JobDescriptionValidator : BaseDataValidator<IJobDescription>
    {
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobDescriptionValidator(IBaseBusinessObjectManager<IJobDescription> manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("JobId") { AllowedOnImport = true });
        }

        #endregion
    
        #region Methods

        /// <summary>
        /// Validates the JobDescription group.
        /// </summary>
        /// <param name="item">The IJobDescription to validate.</param>
        /// <param name="mode">The workspace action mode indicating add edit or delete.</param>
        /// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>
        /// <param name="isCommit">indicates whether action is commit.</param>        
        /// <returns><b>true</b> if valid.</returns>
        protected override bool ValidateGroup(IJobDescription item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // There are no group rules for this type. Only the required JobId check applies, and
            // it is marked AllowedOnImport.
            return true;
        }        
        #endregion
    }
    #endregion
}
