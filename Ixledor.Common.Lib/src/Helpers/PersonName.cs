/*
 * A plain holder for the parts of a person's name, with no validation.
 */
namespace Ixledor.Common.Lib.Helpers
{
    public class PersonName
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }
    }
}
