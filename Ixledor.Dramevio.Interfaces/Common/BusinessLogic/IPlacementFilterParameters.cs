namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IPlacementFilterParameters
    {
            bool IncludeLive { get; set; }
        bool IncludeEnded { get; set; }
        bool IncludeDidNotStart { get; set; }
        bool IncludePermanent { get; set; }
        bool IncludeContract { get; set; }
        bool IncludeTemporary { get; set; }
}
}
