using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A person's visa for a destination country, as read with a submission's warnings.
    /// </summary>
    public class PersonVisa : IPersonVisa
    {
        public bool IsActive { get; set; }
        public int DestinationCountryId { get; set; }
    }
}
