using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// The work a user still has open on a machine, such as documents checked out for editing.
    /// </summary>
    public class ActiveWorkData : IActiveWorkData
    {
        public List<IDocumentActivityHistory> DocumentActivityHistory { get; set; }
    }
}
