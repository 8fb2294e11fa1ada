/*
 * Checks a record recurrence pattern for consistency. The constructor registers per-field rules on
 * RecordId, TableId and IntervalType with the base validator. ValidateGroup adds cross-field rules
 * that tie the weekday flags, the day, week and month numbers, the end settings and Interval to
 * the interval type. Each failed rule adds a warning under IntervalType and returns false at once,
 * so a call raises at most one such message.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the record recurrence validator
	/// </summary>
	public class RecordRecurrenceValidator : BaseDataValidator<IRecordRecurrence>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordRecurrenceValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public RecordRecurrenceValidator(IRecordRecurrenceManager manager)
			: base(manager)
		{
			Add(new RequiredValidator("RecordId", null, ValidationAction.InsertAndUpdate, false, true));
			Add(new EqualsValidator("TableId", DramevioTableId.None));
			Add(new EqualsValidator("IntervalType", RecordRecurrenceIntervalType.None));
		}

		#endregion

		#region -------------------------------------------------- Protected methods --------------------------------------------------

		/// <summary>
		/// Validates the group.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
		/// <param name="isCommit">if set to <c>true</c> [commit].</param>
		/// <returns></returns>
		protected override bool ValidateGroup(IRecordRecurrence item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			// Commit-time calls skip every cross-field check and pass.
			if (isCommit)
				return true;
			// Weekday flags are allowed only for NoRecurrence and Weekly, and only Monday to
			// Friday are tested here.
			if ((item.IntervalType != RecordRecurrenceIntervalType.NoRecurrence && item.IntervalType != RecordRecurrenceIntervalType.Weekly) &&
				(item.IsMonday || item.IsTuesday || item.IsWednesday || item.IsThursday || item.IsFriday))
			{
				AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
				return false;
			}
			if (item.IntervalType == RecordRecurrenceIntervalType.Monthly)
			{
				// A monthly pattern needs a nonzero MonthNumber before its day is looked at.
				if (item.MonthNumber == 0)
				{
					AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
					return false;
				}
				// With WeekNumber 0, DayNumber is a date and the test rejects 0 and anything above
				// 31. With a week number set, DayNumber only has to be nonzero.
				if (item.WeekNumber == 0)
				{
					if (item.DayNumber == 0 || (item.DayNumber > 0 && item.DayNumber > 31))
					{
						AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
						return false;
					}
				}
				else if (item.DayNumber == 0)
				{
					AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
					return false;
				}
			}
			else if (item.IntervalType == RecordRecurrenceIntervalType.Yearly)
			{
				// A yearly pattern with WeekNumber 0 gets the same date test and MonthNumber is
				// not checked. With a week number, DayNumber must be 1 to 7 and MonthNumber
				// nonzero. For example, WeekNumber 2, DayNumber 8 and MonthNumber 3 fails on
				// DayNumber.
				if (item.WeekNumber == 0)
				{
					if (item.DayNumber == 0 || (item.DayNumber > 0 && item.DayNumber > 31))
					{
						AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
						return false;
					}
				}
				else if (item.DayNumber == 0 || (item.DayNumber <= 0 || item.DayNumber > 7) || item.MonthNumber == 0)
				{
					AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
					return false;
				}
			}
			else if (item.DayNumber != 0 || item.WeekNumber != 0 || item.MonthNumber != 0)
			{
				// Every other interval type must leave DayNumber, WeekNumber and MonthNumber all
				// at zero.
				AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
				return false;
			}
			// EndDate and EndCount may not both be set.
			if (item.EndDate != null && item.EndCount != null)
			{
				AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
				return false;
			}

			// With no end set, Interval only has to be nonzero and the method returns here, so the
			// Interval rules below apply only when exactly one end is set.
			if (item.EndDate == null && item.EndCount == null)
			{
				if (item.Interval == 0)
				{
					AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
					return false;
				}
				return true;
			}

			// With an end set, NoRecurrence needs Interval 0 and every other type needs a positive
			// Interval. For example, Weekly with EndCount 5 and Interval -1 fails.
			if (item.IntervalType == RecordRecurrenceIntervalType.NoRecurrence)
			{
				if (item.Interval != 0)
				{
					AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
					return false;
				}
			}
			else if (item.Interval <= 0)
			{
				AddCustomExceptionMessage("IntervalType", ValidationType.Warning);
				return false;
			}

			return true;
		}

		#endregion
	}
}
