/*
 * Ties a company attribute, by its id, to one record, which is identified by a table id together
 * with a record id within that table.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    public class CompanyAttributeLink : CommonBusinessObject, ICompanyAttributeLink {

        public int CompanyAttributeId {get;set;}

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }
    }
}
