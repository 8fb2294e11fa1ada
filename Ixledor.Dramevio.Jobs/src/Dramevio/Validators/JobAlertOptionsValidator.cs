using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Common.BusinessObjects.Validators;


namespace Ixledor.Dramevio.Validators
{
	#region JobAlertOptionsValidator class

	/// <summary>
	/// Validates the JobAlertOptions business object. 
	/// </summary>
	public class JobAlertOptionsValidator : BaseDataValidator<IJobAlertOptions>
	{

        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobAlertOptionsValidator(IJobAlertOptionsManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("PersonId"));
        }
        #endregion

	}
	#endregion
}
