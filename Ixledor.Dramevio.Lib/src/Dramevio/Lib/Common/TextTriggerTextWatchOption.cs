namespace Ixledor.Dramevio.Lib.Common
{
	public enum TextTriggerTextWatchOption
	{
		None = 0,
		Warn = 1
	}
}
