namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The kind of write a user field value's insert stands for. Sent as a byte where the insert
	/// procedure takes the document encryption version, so Insert matches PackVersion.Aes.
	/// </summary>
	public enum UpdateType : byte
	{
		Insert = 1
	}
}
