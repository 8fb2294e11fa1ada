namespace Ixledor.Dramevio.Lib.Common
{
	public enum ItemShareType
	{
		/// <summary>
		/// Global is 0, so an unset value reads as Global.
		/// </summary>
		Global = 0,
		Personal = 1,
		SharedByMe = 2,
		SharedToMe = 3
	}
}
