/*
 * Extends the retention record with the display text read alongside it: the person's title and
 * name parts, the company name and the job title.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;

    public class PersonRetainedSelectDto : PersonRetainedDto, IPersonRetainedSelectDto
    {
        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public string CompanyName { get; set; }

        public string JobTitle { get; set; }
    }
}
