namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyRecordCard
    {
        int Id { get; }
        bool CountsLoaded { get; set; }
        int JobCount { get; set; }
        int LiveJobCount { get; set; }
        int PlacementCount { get; set; }
        int LivePlacementCount { get; set; }
    }
}
