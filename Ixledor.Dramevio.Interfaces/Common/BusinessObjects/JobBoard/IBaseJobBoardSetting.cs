namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IBaseJobBoardSetting
    {
            string UserName { get; set; }
}
}
