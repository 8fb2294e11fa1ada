/*
 * Holds one earlier position of a company contact: the contact and person ids, the job title and
 * department, the address with its postcode, the person's first and last names, and the period the
 * position covered.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;


namespace Ixledor.Dramevio.BusinessObjects {
    public class CompanyContactPromotionHistory : CommonBusinessObject, ICompanyContactPromotionHistory {

        public int CompanyContactId { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Unlike StartDate, EndDate is not nullable, so an entry whose end is never set holds
        /// DateTime's default value rather than null.
        /// </summary>
        public DateTime EndDate { get; set; }

        public string JobTitle { get; set; }

        public int? CompanyDepartmentId { get; set; }
        
        public int? AddressId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public int PersonId { get; set; }

        public string DepartmentName { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }
    }
}
