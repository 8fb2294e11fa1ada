namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IJobBoardBroadbeanUserSetting
    {
            string Password { get; set; }
        bool CanUseSearch { get; set; }
        bool CanUseAdmin { get; set; }
}
}
