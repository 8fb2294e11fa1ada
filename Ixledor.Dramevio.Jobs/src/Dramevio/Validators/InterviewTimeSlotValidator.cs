#region namespace
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Helpers;


#endregion

namespace Ixledor.Dramevio.Validators
{
	#region InterviewTimeSlotValidator class
	/// <summary>
	/// Validates the InterviewTimeSlot business object. 
	/// </summary>
	public class InterviewTimeSlotValidator : BaseDataValidator<IInterviewTimeSlot>
	{
		#region constructors

		/// <summary>
		/// Constructs this instance and creates a validator for each property.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public InterviewTimeSlotValidator(IBaseBusinessObjectManager<IInterviewTimeSlot> manager)
			: base(manager)
		{
			// define the required validators
			this.Add(new RequiredValidator("JobId"));
			this.Add(new RequiredValidator("NumberOfCandidates"));
			this.Add(new RequiredValidator("InterviewCompanyContactId"));
			this.Add(new RequiredValidator("DateTimeFrom"));
			
		}

		#endregion

        /// <summary>
        /// Validates Interview time slots group.
        /// </summary>
        /// <param name="item">The IInterviewTimeSlot to validate.</param>
        /// <param name="mode">The workspace action mode indicating add edit or delete.</param>
        /// <param name="validateAllErrors">when true, false terminates validation on the first error encountered</param>
        /// <param name="isCommit">indicates whether action is commit.</param>        
        /// <returns><b>true</b> if valid.</returns>
        protected override bool ValidateGroup(IInterviewTimeSlot item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool isValid = true;
            // for every slot check whether it conflicts with another slot.
            foreach (IInterviewTimeSlot slot in Manager.Items)
            {
                // The slot being validated is skipped by Id, since it would otherwise overlap
                // itself and always fail.
                if (slot.Id != item.Id)
                {
                    // Each other slot held by the manager is compared with this one, so an overlap
                    // with any slot in the set fails it.
                    if (DateTimeHelper.DateRagesOverlap(slot.DateTimeFrom, slot.DateTimeTo, item.DateTimeFrom, item.DateTimeTo))
                    {
                        // Time slots cannot be overlapping.
                        AddCustomExceptionMessage("DateOverlap", ValidationType.Validation);
                        isValid = false;
                        // One overlap is enough to fail, so the loop stops at the first match and
                        // only one DateOverlap message is added.
                        break;
                    }
                }
            }
            // test whether start date is less than end date.
            if (item.DateTimeFrom >= item.DateTimeTo)
            {
                // Start time should be less than end time.
                AddCustomExceptionMessage("StartAfterEnd", ValidationType.Validation);
                isValid = false;
            }

            // False if the slot overlaps another slot, ends before it starts, or both.
            return isValid;
        }  
	}
	#endregion
}
