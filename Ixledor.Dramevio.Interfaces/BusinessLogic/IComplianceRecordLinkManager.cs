namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IComplianceRecordLinkManager
    {
    }
}
