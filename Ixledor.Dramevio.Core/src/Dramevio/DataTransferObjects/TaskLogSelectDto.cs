namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class TaskLogSelectDto : TaskLogDto, ITaskLogSelectDto
    {
    }
}
