namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ITextTrigerSuperManager
    {
    }
}
