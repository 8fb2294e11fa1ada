namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IJobFilterParameters
    {
            bool IncludeLive { get; set; }
        bool IncludeClosed { get; set; }
        bool IncludePermanent { get; set; }
        bool IncludeContract { get; set; }
        bool IncludeTemporary { get; set; }
}
}
