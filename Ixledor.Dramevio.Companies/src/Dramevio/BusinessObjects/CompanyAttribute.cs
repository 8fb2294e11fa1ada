/*
 * Holds one attribute of a company as plain settable values: the owning company id, its name and
 * description, an optional type list item with its name, start text with optional start and end
 * dates, and its AwrType and Type values.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Lib.Companies;

    public class CompanyAttribute : CommonBusinessObject, ICompanyAttribute {
        public int CompanyId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? TypeListItemId { get; set; }
        public string StartText { get; set; }
        public System.DateTime? StartDate { get; set; }
        public System.DateTime? EndDate { get; set; }
        public CompanyAttributeAwrType AwrType { get; set; }
        public string TypeName { get; set; }
        public Ixledor.Dramevio.Lib.Common.CompanyAttributeType Type {get;set;}
    }
}
