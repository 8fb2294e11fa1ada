using System;

namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Byte-backed, so every value must fit in 0 to 255.
	/// </summary>
	[Serializable]
	public enum DataGroupRecordType : byte
	{
		None = 0,
		WorkShiftAndBookingRate = 1,
		Keyword = 2,
		KeywordCategory = 3,
		CustomField = 4,
		// Stored, so 4 stays CustomField's and this takes the next free number.
		EmailMergeTemplate = 7,
		WordMergeTemplates = 5,
		Analysis = 6
	}
}
