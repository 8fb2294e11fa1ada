namespace Ixledor.Dramevio.Lib.Communications
{
	public enum CommunicationActionType
	{
	}
}
