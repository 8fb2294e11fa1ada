namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IComplianceScenarioResult
    {
    }
}
