namespace Ixledor.Dramevio.Interfaces.People.BusinessObjects
{
    public interface IPersonVisa
    {
            bool IsActive { get; set; }
        int DestinationCountryId { get; set; }
}
}
