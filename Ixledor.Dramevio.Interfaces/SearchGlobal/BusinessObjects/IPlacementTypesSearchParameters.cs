namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementTypesSearchParameters
    {
        IPlacementTypeSearchParameters ExternalPast { get; set; }
        IPlacementTypeSearchParameters ExternalCurrent { get; set; }
        IPlacementTypeSearchParameters ExternalFuture { get; set; }
        IPlacementTypeSearchParameters InternalPast { get; set; }
        IPlacementTypeSearchParameters InternalCurrent { get; set; }
        IPlacementTypeSearchParameters InternalFuture { get; set; }
    }
}
