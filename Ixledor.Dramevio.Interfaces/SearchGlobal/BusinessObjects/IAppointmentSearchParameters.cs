namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IAppointmentSearchParameters : IBaseSearchParameters
    {
    }
}
