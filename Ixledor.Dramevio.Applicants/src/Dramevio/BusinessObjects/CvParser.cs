/*
 * Plain container for details taken from a CV, with no parsing logic. Every member is a settable
 * string except EmailAddresses, a list that stays null until assigned; DateOfBirth is kept as
 * unparsed text.
 */
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CvParser
    {
        public CvParser()
        {
        }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string HomeTelephone { get; set; }

        public string MobileTelephone { get; set; }

        public List<string> EmailAddresses { get; set; }

        public string DateOfBirth { get; set; }
    }
}
