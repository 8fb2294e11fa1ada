namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IJobBoardBroadbeanSetting
    {
            string Password { get; set; }
        bool SendConsultantEmailAddress { get; set; }
}
}
