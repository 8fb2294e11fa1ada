namespace Ixledor.Dramevio.Lib.Common
{
	public enum TextTriggerActionType
	{
		None = 0
	}
}
