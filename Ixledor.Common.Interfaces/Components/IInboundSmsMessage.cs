namespace Ixledor.Common.Interfaces.Components
{
    public interface IInboundSmsMessage
    {
    }
}
