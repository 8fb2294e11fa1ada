namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ICompliancePersonComplianceScenario
    {
    }
}
