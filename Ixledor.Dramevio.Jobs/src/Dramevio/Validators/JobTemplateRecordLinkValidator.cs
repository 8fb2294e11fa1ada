using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Lib.Common;


namespace Ixledor.Dramevio.Validators
{
	#region JobTemplateRecordLinkValidator class
	/// <summary>
	/// Validates the JobTemplateRecordLink business object. 
	/// </summary>
	public class JobTemplateRecordLinkValidator : BaseDataValidator<IJobTemplateRecordLink>
	{
        #region constructors

        /// <summary>
        /// Constructs this instance and creates a validator for each property.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public JobTemplateRecordLinkValidator(IJobTemplateRecordLinkManager manager)
            : base(manager)
        {
            // define the required validators
            this.Add(new RequiredValidator("LinkedRecordId"));
            this.Add(new RequiredValidator("JobTemplateId"));
            // The linked table must be Employee or Company. Any other table is rejected even when
            // the record Id is set.
            this.Add(new EqualsValidator("LinkedTableId", new DramevioTableId[] { DramevioTableId.Employee, DramevioTableId.Company }, EqualValidationOption.Equal));
        }
        #endregion
    }

	#endregion
}
