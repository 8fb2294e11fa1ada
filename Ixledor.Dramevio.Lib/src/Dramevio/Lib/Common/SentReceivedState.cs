namespace Ixledor.Dramevio.Lib.Common
{
	public enum SentReceivedState
	{
		Received = 0,
		Sent = 1,
		NotSent = 2
	}
}
