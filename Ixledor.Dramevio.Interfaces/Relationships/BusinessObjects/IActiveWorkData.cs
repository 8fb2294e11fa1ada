using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    public interface IActiveWorkData
    {
        List<IDocumentActivityHistory> DocumentActivityHistory { get; set; }
    }
}
