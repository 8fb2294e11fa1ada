/*
 * Archive filter choices for finds, with All as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ArchiveFindState
	{
		All = 0,
		OnlyArchived = 1,
		ExcludeArchived = 2
	}
}
