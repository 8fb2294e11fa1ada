namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Who made a change. Sent as a byte where the user field value insert procedure takes the
	/// document compression version, so UserChanged matches PackVersion.Deflate.
	/// </summary>
	public enum ChangeType : byte
	{
		UserChanged = 1
	}
}
