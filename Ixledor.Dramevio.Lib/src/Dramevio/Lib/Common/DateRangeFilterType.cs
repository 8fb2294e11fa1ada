/*
 * Byte-backed date filter choices numbered 0 to 4, with Undefined as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DateRangeFilterType : byte
	{
		Undefined = 0,
		CreatedDateOnly = 1,
		CreatedOrModifiedDate = 2,
		ModifiedDateOnly = 3,
		Deleted = 4
	}
}
