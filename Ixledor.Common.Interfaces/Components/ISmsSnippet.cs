namespace Ixledor.Common.Interfaces.Components
{
    public interface ISmsSnippet
    {
    }
}
