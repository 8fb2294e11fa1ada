namespace Ixledor.Dramevio.Lib.Common
{
	public enum JobPlacementBaseType
	{
		QprType = 0,
		Quick = 1,
		QuickPlacement = 2,
		Job = 3
	}
}
