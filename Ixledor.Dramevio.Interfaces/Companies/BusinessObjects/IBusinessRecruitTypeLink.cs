using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IBusinessRecruitTypeLink : ICommonBusinessObject
    {
        /// <summary>
        /// TableId together with RecordId identifies the linked record in whichever table TableId
        /// names.
        /// </summary>
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        int ApplicantTypeListItemId { get; set; }
    }
}
