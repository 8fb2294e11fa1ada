namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IComplianceRequestManager
    {
    }
}
