/*
 * Records that a person is retained against a company, optionally for a job, with a release date,
 * notes and status, plus copies of person, company and job names for display.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonRetained : CommonBusinessObject, IPersonRetained
    {
        public int PersonId { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// Null when the retention is not tied to a specific job.
        /// </summary>
        public int? JobId { get; set; }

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
