using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.People.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Lib.Jobs;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Links a person to a company, and to a job when JobId is set; the name and title fields are
    /// display copies.
    /// </summary>
    public class PersonRetained : CommonBusinessObject, IPersonRetained
    {
        public int PersonId { get; set; }
        public int CompanyId { get; set; }
        public int? JobId { get; set; }

        /// <summary>
        /// Null means no release date has been set.
        /// </summary>
        public DateTime? ReleaseDate { get; set; }
        public string Notes { get; set; }

        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }

        public PersonRetainedStatus Status { get; set; }
    }
}
