/*
 * Names the actions allowed on a record group, with zero meaning none.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioRecordGroupActionCommand
	{
		None = 0,
		CanAssign = 1,
		CanRemove = 2,
		CanFlag = 3
	}
}
