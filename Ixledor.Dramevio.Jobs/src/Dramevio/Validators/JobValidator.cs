using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Validators
{
	#region JobValidator class
	/// <summary>
	/// Validates the Job business object. 
	/// </summary>
	public class JobValidator : BaseDataValidator<IJob>
	{ 
		#region constructors

		/// <summary>
		/// Constructs this instance and creates a validator for each property.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public JobValidator(IJobManager manager) : base(manager)
		{
		 	// define the required validators
			this.Add(new RequiredValidator("CompanyId"));
			this.Add(new RequiredValidator("CompanyContactId"));
			// This rejects WorkType.None, so ValidateGroup below always sees a chosen work type.
			this.Add(new EqualsValidator("WorkType", WorkType.None, EqualValidationOption.NotEqual));
			this.Add(new RequiredValidator("StatusListItemId"));
			// The title allows 1 to 100 characters, so an empty title fails here without a
			// separate required rule.
			this.Add(new StringLengthValidator("JobTitle", 1, 100));
			this.Add(new StringLengthValidator("JobReference", 0, 60));
			this.Add(new StringLengthValidator("CustomerReference", 0, 200));
			this.Add(new StringLengthValidator("WorkLocation", 0, 100));
			this.Add(new StringLengthValidator("WorkingDetails", 0, 500));
			this.Add(new StringLengthValidator("PurchaseOrderNumber", 0, 100));
			this.Add(new RequiredValidator("NumberRequired"));
			this.Add(new RequiredValidator("PaymentCurrencyId"));
			this.Add(new RequiredValidator("ChargeCurrencyId"));
		}

		#endregion
	    
		/// <summary>
		/// Validates Job group.
		/// </summary>
		/// <param name="item">The IJob to validate.</param>
		/// <param name="mode">The workspace action mode indicating add edit or delete.</param>
		/// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>	  
		/// <param name="isCommit">indicates whether action is commit.</param>		
		/// <returns><b>true</b> if valid.</returns>		
		protected override bool ValidateGroup(IJob item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			// Only Temporary and Contract jobs need an end date. Other work types pass the group
			// check unchanged.
			switch (item.WorkType)
			{
				case WorkType.Temporary:
				case WorkType.Contract:
					{
						if (item.EndDate == null)
						{
							// This is reported as Required, matching the property-level required
							// rules rather than a Validation error.
							AddCustomExceptionMessage("EndDate", ValidationType.Required);
							isValid = false;
						}
						break;
					}
			}

			return isValid;
		}
	}
	#endregion
}
