/*
 * Pairs a table id and a record id with an applicant type list item id. Unlike ApplicantTypeLink,
 * it has no DataContract attributes and no name or colour.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Represent a Business Recruit Type link entity.
    /// </summary>
    public class BusinessRecruitTypeLink : CommonBusinessObject, IBusinessRecruitTypeLink
    {
        #region Public Methods

        public DramevioTableId TableId { get; set; }
        public int RecordId { get; set; }
        public int ApplicantTypeListItemId { get; set; }

        #endregion
    }
}
