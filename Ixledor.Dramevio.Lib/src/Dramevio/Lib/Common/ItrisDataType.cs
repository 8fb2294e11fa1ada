/*
 * Names the kinds of data a field can hold, stored in a byte, with many other names mapped onto
 * the eleven base values after None.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Serializable lets values of this enum be stored and read back by .NET serialization.
	/// </summary>
	[System.Serializable]
	public enum DramevioDataType : byte
	{
		None = 0,
		Char = 1,
		Decimal = 2,
		Integer = 3,
		Boolean = 4,
		DateTime = 5,
		String = 6,
		Text = 7,
		Date = 8,
		Time = 9,
		AssociatedRecord = 10,
        DateRange = 11,
        /// <summary>
        /// Aliases take no values of their own, and ToString on an aliased value may return any of
        /// its names.
        /// </summary>
        Unknown = None,
        Character = Char,
        Int = Integer,
        Bool = Boolean,
        Number = Decimal,
        WholeNumber = Integer,
        YesNo = Boolean,
        ShortText = String,
        LongText = Text,
        VarChar = String,
        NVarchar = String,
        Timestamp = DateTime,
        Record = AssociatedRecord,
        RecordLookup = AssociatedRecord,
        UserFieldDateRange = DateRange,
        /// <summary>
        /// Numbering resumes at 12 after DateRange, so a new member must take the next free number
        /// and not reuse one.
        /// </summary>
        Enum = 12,
        UserField = 13,
        AssociatedText = 14,
        MultipleChoice = 15,
        Lookup = 16
	}
}
