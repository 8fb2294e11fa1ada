using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.BusinessObjects.Validators;

namespace Ixledor.Dramevio.Validators
{
    #region JobProjectValidator class
    /// <summary>
    /// Validates the JobProject business object. 
    /// </summary>
    public class JobProjectValidator : BaseDataValidator<IJobProject>
    {
        #region constructors

		/// <summary>
		/// Constructs this instance and creates a validator for each property.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public JobProjectValidator(IJobProjectManager manager) : base(manager) 
		{ 
		 	// define the required validators
			this.Add(new RequiredValidator("Name"));
			this.Add(new RequiredValidator("CompanyId"));
		}

		#endregion
    
		/// <summary>
		/// Validates JobProject group.
		/// </summary>
		/// <param name="item">The IJobProject to validate.</param>
		/// <param name="mode">The workspace action mode indicating add edit or delete.</param>
		/// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>	  
		/// <param name="isCommit">indicates whether action is commit.</param>		
		/// <returns><b>true</b> if valid.</returns>		
		protected override bool ValidateGroup(IJobProject item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			// Names are compared against the projects the manager holds, so uniqueness holds only
			// within that set.
			foreach (IJobProject project in this.Manager.Items)
			{
				// A duplicate is the same company plus the same name, ignoring case under the
				// current culture. Two companies may each have a project called "Phase 1", but
				// "phase 1" and "PHASE 1" clash within one company.
				if (project.Id != item.Id && project.CompanyId == item.CompanyId && 
                    string.Equals(item.Name, project.Name, System.StringComparison.CurrentCultureIgnoreCase))
				{
					// This is reported as Duplicate rather than Validation, and the loop stops at
					// the first clash.
					AddCustomExceptionMessage("Duplicate", ValidationType.Duplicate);
					isValid = false;
					break;
				}
			}

			return isValid;
		}   
	}
	#endregion
}
