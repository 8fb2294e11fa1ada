using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    public interface IActiveWorkData
    {
        List<IDocumentActivityHistory> DocumentActivityHistory { get; set; }
    }
}
