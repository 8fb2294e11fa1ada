/*
 * String keys naming custom validation failures, grouped as common, booking rate, job description,
 * associated record, list item, record source, record owner and SMS message checks. The string
 * values are the keys, not the member names, and several differ from their names, so code should
 * compare against these constants rather than retype the text. Being const, they are copied into
 * calling assemblies at compile time.
 */
namespace Ixledor.Dramevio.Lib.Constants
{
	public class CustomValidationName
	{
		public const string CommonStartDateAfterEndDate = "StartAfterEnd";
		public const string CommonDatesOverlap = "DateOverlap";
		public const string CommonDuplicate = "Duplicate";
		public const string CommonValueOutOfRange = "ValueOutOfRange";
		public const string CommonDateTimeInFuture = "FutureDate";

		/// <summary>
		/// The booking keys are shortened forms; for example, BookingRateDuplicateStandard yields
		/// "DupRate", not its own name.
		/// </summary>
		public const string BookingRateDuplicateStandard = "DupRate";
		public const string BookingRateOverlap = "RateOverlap";
		public const string BookingNoDaysSet = "NoDaysSet";
		public const string BookingRateOvertimeNoDaysSet = "RateNoDays";
		public const string BookingRateInvalidTimeFrame = "RateTimeFrameInvalid";
		public const string BookingRateInvalidRota = "RateRotaInvalid";

		public const string JobDescriptionDuplicateTitle = "DuplicateTitle";

		public const string AssociatedRecordsRecruitsFor = "RecruitesFor";

		/// <summary>
		/// The two data-required members carry values ending in Invalid, such as
		/// "ListItemIntegerDataInvalid".
		/// </summary>
		public const string ListItemIntegerDataRequired = "ListItemIntegerDataInvalid";
		public const string ListItemStringDataRequired = "ListItemStringDataInvalid";
		public const string ListItemColourRequired = "ListItemColourRequired";
		public const string ListItemSystemTypeRequired = "ListItemSystemTypeRequired";
		public const string ListItemDefaultAndEnabledStateInvalid = "ListItemDefaultAndEnabledStateInvalid";

		public const string RecordSourceDuplicatePerson = "RecordSourceDuplicatePerson";

		public const string RecordOwnerCapacityRequired = "RecordOwnerCapacityRequired";

		/// <summary>
		/// Each SMS key is its member name with "Required" appended; for example,
		/// SmsMessageSenderNumber gives "SmsMessageSenderNumberRequired".
		/// </summary>
		public const string SmsMessageSenderNumber = "SmsMessageSenderNumberRequired";
		public const string SmsMessageProviderConfigurationId = "SmsMessageProviderConfigurationIdRequired";
		public const string SmsMessageSenderForOutbound = "SmsMessageSenderForOutboundRequired";
		public const string SmsMessageRecordLinkRecipientNumber = "SmsMessageRecordLinkRecipientNumberRequired";
		public const string SmsMessageRecordLinkRecipientFirstName = "SmsMessageRecordLinkRecipientFirstNameRequired";
		public const string SmsMessageRecordLinkRecipientLastName = "SmsMessageRecordLinkRecipientLastNameRequired";
		public const string SmsMessageRecordLinkCommunicationId = "SmsMessageRecordLinkCommunicationIdRequired";
	}
}
