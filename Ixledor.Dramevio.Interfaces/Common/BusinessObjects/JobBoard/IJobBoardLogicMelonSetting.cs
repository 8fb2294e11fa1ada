namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IJobBoardLogicMelonSetting
    {
    }
}
