namespace Ixledor.Common.Interfaces.Infrastructure
{
    /// <summary>
    /// What a menu item runs when it is chosen.
    /// </summary>
    public interface IRunner
    {
    }
}
