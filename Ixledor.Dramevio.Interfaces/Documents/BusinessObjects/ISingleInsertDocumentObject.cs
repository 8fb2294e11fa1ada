using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface ISingleInsertDocumentObject : IBusinessObjectXElementRow
    {
    }
}
