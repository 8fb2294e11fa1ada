namespace Ixledor.Dramevio.Interfaces.Leads.BusinessObjects
{
    public interface ILead
    {
    }
}
