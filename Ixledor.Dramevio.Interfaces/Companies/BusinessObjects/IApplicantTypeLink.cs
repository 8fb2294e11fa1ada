using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IApplicantTypeLink : ICommonBusinessObject
    {
        int RecordId { get; set; }
        /// <summary>
        /// Only TableId, RecordId and TypeListItemId carry DataMember, so they are the only members
        /// the DataContractSerializer writes.
        /// </summary>
        DramevioTableId TableId { get; set; }
        int TypeListItemId { get; set; }
    }
}
