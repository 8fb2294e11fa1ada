/*
 * Checks a placement. The constructor registers property rules that apply to every placement: a
 * person is required, several text fields have length limits, and Status may not be None.
 * ValidateGroup then branches on RecordType. A Standard placement must pass a long list of
 * required-field and consistency checks, and some of these apply only when isCommit is true. Any
 * other record type only has its start and end dates checked for order. Each check that fails adds
 * a message and sets result to false, and checking carries on, so one call can report several
 * fields at once.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement object.
    /// </summary>
    [Serializable()]
    public class PlacementValidator : BaseDataValidator<IPlacement>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement record manager</param>		
        public PlacementValidator(IPlacementManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("PersonId", null, ValidationAction.All, true));
            Add(new StringLengthValidator("PurchaseOrderNumber", null, ValidationAction.All, 0, 100));
            Add(new StringLengthValidator("LocationName", null, ValidationAction.All, 0, 150));
            Add(new StringLengthValidator("ExpectedDuration", null, ValidationAction.All, 0, 50));
            Add(new StringLengthValidator("ReasonForLeaving", null, ValidationAction.All, 0, 50));
            Add(new StringLengthValidator("CompanyName", null, ValidationAction.All, 0, 200));
            Add(new StringLengthValidator("CompanyContactFirstName", null, ValidationAction.All, 0, 50));
            Add(new StringLengthValidator("CompanyContactLastName", null, ValidationAction.All, 0, 50));
            Add(new StringLengthValidator("CompanyContactJobTitle", null, ValidationAction.All, 0, 100));
            // A Status of None is rejected for every record type, not only for Standard
            // placements.
            Add(new EqualsValidator("Status", null, ValidationAction.All, EqualValidationOption.NotEquals, PlacementStatus.None));
        }

        #endregion

        #region ValidateGroup

        protected override bool ValidateGroup(IPlacement item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var result = true;

            // Only Standard placements run the full set of checks below; all other sources fall
            // through to the single date-order check in the else branch.
            if (item.RecordType == PlacementSource.Standard)
            {
                // Only Override, Temporary and Contractor pass this check; any other WorkType,
                // including an unset one, is reported as NotSet.
                if (item.WorkType != WorkType.Override && item.WorkType != WorkType.Temporary && item.WorkType != WorkType.Contractor)
                {
                    AddCustomExceptionMessage("WorkType", ValidationType.NotSet);
                    result = false;
                }

                // JobTitle has no length rule in the constructor, so its 100-character limit is
                // applied here for Standard placements only. An over-long title is reported as
                // NotSet rather than as a length error.
                if (string.IsNullOrEmpty(item.JobTitle) || item.JobTitle.Length > 100)
                {
                    AddCustomExceptionMessage("JobTitle", ValidationType.NotSet);
                    result = false;
                }

                // The job and both currency checks run only when isCommit is true, so a Standard
                // placement can be saved without them before the commit. A currency id of zero or
                // below counts as not set.
                if (isCommit && item.JobId == null)
                {
                    AddCustomExceptionMessage("JobId", ValidationType.NotSet);
                    result = false;
                }

                if (isCommit && item.PaymentCurrencyId <= 0)
                {
                    AddCustomExceptionMessage("PaymentCurrencyId", ValidationType.NotSet);
                    result = false;
                }

                if (isCommit && item.ChargeCurrencyId <= 0)
                {
                    AddCustomExceptionMessage("ChargeCurrencyId", ValidationType.NotSet);
                    result = false;
                }

                // The company, the company contact and the filling user are required on every
                // call, whether or not it is a commit.
                if (item.CompanyContactId == null) { AddCustomExceptionMessage("CompanyContactId", ValidationType.NotSet); result = false; };

                if (item.CompanyId == null) { AddCustomExceptionMessage("CompanyId", ValidationType.NotSet); result = false; };

                if (item.FilledByUserId == null) { AddCustomExceptionMessage("FilledByUserId", ValidationType.NotSet); result = false; };


                if (item.EmploymentType == BusinessType.None)
                {
                    AddCustomExceptionMessage("EmploymentType", ValidationType.NotSet);
                    result = false;
                }
                // StartDate is flagged when it is missing or when an EndDate earlier than it is
                // present. A missing EndDate does not trigger this check.
                if (item.StartDate == null || (item.EndDate != null && item.EndDate < item.StartDate))
                {
                    AddCustomExceptionMessage("StartDate", ValidationType.NotSet);
                    result = false;
                }
                // For every WorkType except Override, an end date is required and may not come
                // before the start. So when a Contractor placement runs from day 10 to day 5, both
                // StartDate and EndDate are flagged.
                if (item.WorkType != WorkType.Override && (item.EndDate == null || item.EndDate < item.StartDate))
                {
                    AddCustomExceptionMessage("EndDate", ValidationType.NotSet);
                    result = false;
                }

                if (item.WorkCapacity == WorkCapacity.None)
                {
                    AddCustomExceptionMessage("WorkCapacity", ValidationType.NotSet);
                    result = false;
                }

                // A notice interval that is set needs a non-zero NoticePeriod. The error is
                // reported against NoticeInterval, not NoticePeriod.
                if (item.NoticeInterval != NoticeType.None && item.NoticePeriod == 0)
                {
                    AddCustomExceptionMessage("NoticeInterval", ValidationType.NotSet);
                    result = false;
                }
            }
            else
            {
                // For other sources, missing dates are allowed, and only a set end date before a
                // set start date fails. Both fields are reported, with GreaterValue instead of
                // NotSet.
                if (item.StartDate != null && item.EndDate != null && item.EndDate < item.StartDate)
                {
                    AddCustomExceptionMessage("StartDate", ValidationType.GreaterValue);
                    AddCustomExceptionMessage("EndDate", ValidationType.GreaterValue);
                    result = false;
                }
            }

            return result;
        }

        #endregion
    }
}
