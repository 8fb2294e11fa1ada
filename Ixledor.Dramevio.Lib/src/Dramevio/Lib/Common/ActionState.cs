namespace Ixledor.Dramevio.Lib.Common
{
	public enum ActionState
	{
		New = 0
	}
}
