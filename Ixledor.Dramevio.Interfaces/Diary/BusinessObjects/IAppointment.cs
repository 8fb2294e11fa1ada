namespace Ixledor.Dramevio.Interfaces.Diary.BusinessObjects
{
    public interface IAppointment
    {
    }
}
