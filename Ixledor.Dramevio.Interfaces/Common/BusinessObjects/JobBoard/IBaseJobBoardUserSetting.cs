namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IBaseJobBoardUserSetting
    {
            string UserName { get; set; }
}
}
