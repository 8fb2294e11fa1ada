/*
 * Holds one retention of a person by a company: the person and company keys, an optional job key
 * and release date, notes, and a byte status code.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;

    public class PersonRetainedDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IPersonRetainedDto
    {
        public int PersonId { get; set; }

        public int CompanyId { get; set; }

        public int? JobId { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public string Notes { get; set; }

        public byte Status { get; set; }
    }
}
