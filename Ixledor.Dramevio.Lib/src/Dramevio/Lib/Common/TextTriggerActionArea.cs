namespace Ixledor.Dramevio.Lib.Common
{
	public enum TextTriggerActionArea
	{
		None = 0
	}
}
