/*
 * Select-side DTO that extends ReminderDto and declares only an empty public constructor.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    public partial class ReminderSelectDto : ReminderDto, Ixledor.Dramevio.Interfaces.DataTransferObjects.IReminderSelectDto
    {
        public ReminderSelectDto()
        {
        }
    }
}
