using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{

	#region JobTemplateValidator class
	/// <summary>
	/// Validates the JobTemplate business object. 
	/// </summary>
	public class JobTemplateValidator : BaseDataValidator<IJobTemplate>
	{ 
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobTemplateValidator(IJobTemplateManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("JobTitle"));
        }
        #endregion   
	}

	#endregion
}
