namespace Ixledor.Common.Interfaces.BusinessObjects.LocationSearch
{
    public interface ILocationSearchItem
    {
        int Id { get; set; }

        string Name { get; set; }

        int? ParentId { get; set; }
    }
}
