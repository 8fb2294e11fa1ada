/*
 * Converts accounting entity data between the read-side select DTO, the editable DTO and the
 * business object. Enum fields travel as plain integers or bytes in the DTOs and are cast in each
 * direction. The casts do no range check, so an unknown number becomes an undefined enum value
 * rather than an error.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors;

/// <summary>
/// The three overrides are the base adaptor's conversion hooks, one per direction.
/// </summary>
public class AccountingEntityAdaptor : CommonWorkspaceAdaptor<IAccountingEntity, IAccountingEntitySelectDto, IAccountingEntityDto>
{

	/// <summary>
	/// Builds a business object from a read result. Only this path copies HasTimesheets and
	/// HasExpenses. Objects built from an editable DTO leave both at their defaults.
	/// </summary>
	public override IAccountingEntity CreateBusinessObject(IAccountingEntitySelectDto item)
	{
		return new AccountingEntity
		{
			Name = item.Name,
			TimesheetPeriodUnit = (TimesheetPeriodUnit)item.TimesheetPeriodUnit,
			TimesheetPeriodUnitCount = item.TimesheetPeriodUnitCount,
			FirstTimesheetProcessingStartDate = item.FirstTimesheetProcessingStartDate,
			LateTimesheetReminderDays = item.LateTimesheetReminderDays,
			TimesheetsDueByDays = item.TimesheetsDueByDays,
			IsTimesheetReferenceRequired = item.IsTimesheetReferenceRequired,
			TimesheetEntryType = (TimesheetEntryType)item.TimesheetEntryType,
			IsJobEnabledForTimesheetsAndExpenses = item.IsJobEnabledForTimesheetsAndExpenses,
			NewOutOfRangeTimesheetOption = (NewOutOfRangeTimesheetOption)item.NewOutOfRangeTimesheetOption,
			HasTimesheets = item.HasTimesheets,
			HasExpenses = item.HasExpenses

		};
	}

	/// <summary>
	/// Mirrors CreateDataTransferObject field for field, so a DTO to object to DTO round trip keeps
	/// every field it carries. The two Has flags are not on this path and stay at their defaults.
	/// </summary>
	public override IAccountingEntity CreateBusinessObjectFromDto(IAccountingEntityDto item)
	{
		return new AccountingEntity
		{
			Name = item.Name,
			TimesheetPeriodUnit = (TimesheetPeriodUnit)item.TimesheetPeriodUnit,
			TimesheetPeriodUnitCount = item.TimesheetPeriodUnitCount,
			FirstTimesheetProcessingStartDate = item.FirstTimesheetProcessingStartDate,
			LateTimesheetReminderDays = item.LateTimesheetReminderDays,
			TimesheetsDueByDays = item.TimesheetsDueByDays,
			IsTimesheetReferenceRequired = item.IsTimesheetReferenceRequired,
			TimesheetEntryType = (TimesheetEntryType)item.TimesheetEntryType,
			IsJobEnabledForTimesheetsAndExpenses = item.IsJobEnabledForTimesheetsAndExpenses,
			NewOutOfRangeTimesheetOption = (NewOutOfRangeTimesheetOption)item.NewOutOfRangeTimesheetOption
		};
	}

	public override IAccountingEntityDto CreateDataTransferObject(IAccountingEntity item)
	{
		// Fully qualified because only the interfaces DTO namespace is imported here.
		return new DataTransferObjects.AccountingEntityDto
		{
			Name = item.Name,
			TimesheetPeriodUnit = (int)item.TimesheetPeriodUnit,
			TimesheetPeriodUnitCount = item.TimesheetPeriodUnitCount,
			FirstTimesheetProcessingStartDate = item.FirstTimesheetProcessingStartDate,
			LateTimesheetReminderDays = item.LateTimesheetReminderDays,
			TimesheetsDueByDays = item.TimesheetsDueByDays,
			IsTimesheetReferenceRequired = item.IsTimesheetReferenceRequired,
			TimesheetEntryType = (byte)item.TimesheetEntryType,
			IsJobEnabledForTimesheetsAndExpenses = item.IsJobEnabledForTimesheetsAndExpenses,
			NewOutOfRangeTimesheetOption = (byte)item.NewOutOfRangeTimesheetOption
		};
	}

}
