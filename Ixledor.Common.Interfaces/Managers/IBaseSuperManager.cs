namespace Ixledor.Common.Interfaces.Managers
{
    public interface IBaseSuperManager
    {
    }
}
