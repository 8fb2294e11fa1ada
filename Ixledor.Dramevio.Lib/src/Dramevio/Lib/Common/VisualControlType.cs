namespace Ixledor.Dramevio.Lib.Common
{
	public enum VisualControlType
	{
		Grid = 0
	}
}
