/*
 * Base for person records whose table id is fixed at construction and exposed read-only. It holds
 * name parts, birth date parts and contact fields, and derives display names and an age from them.
 * Name parts are joined with spaces or dots and the result is trimmed, so missing parts leave no
 * outer spaces.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
    public abstract class BasePerson : CommonBusinessObject, IBasePerson
    {
        protected BasePerson(PeopleTableId tableId)
        {
            TableId = tableId;
        }

        public PeopleTableId TableId { get; private set; }

        public int? LinkedCompanyId { get; set; }

        public int? AccessGroupId { get; set; }

        public string JobTitle { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public int? BirthDay { get; set; }

        public int? BirthMonth { get; set; }

        public int? BirthYear { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string DefaultTelephone { get; set; }

        public string DefaultEmail { get; set; }

        /// <summary>
        /// Semi colon separated string of email addresses
        /// </summary>
        public string EmailAddressList { get; set; }

        public int EmailAddressCount
        {
            get
            {
                if (string.IsNullOrEmpty(EmailAddressList))
                {
                    return 0;
                }
                throw new Exception("Needs to be completed");
            }
        }

        /// <summary>
        /// Returns 0 when any birth part is missing. Otherwise the DateTime constructor throws for
        /// impossible parts such as month 13 or 31 February, and CalculateAge works out the age
        /// from a valid date.
        /// </summary>
        public int Age
        {
            get
            {
                if (BirthDay == null || BirthMonth == null || BirthYear == null)
                {
                    return 0;
                }
                var datetime = new DateTime(BirthYear.Value, BirthMonth.Value, BirthDay.Value);
                return datetime.CalculateAge();
            }
        }

        /// <summary>
        /// Title "Dr", FirstName "Ann", LastName "Lee" give "Dr Ann Lee"; with a null Title,
        /// trimming removes the leading space and leaves "Ann Lee".
        /// </summary>
        public string FullName => (Title + " " + FirstAndLastName).Trim();

        public string FirstAndLastName => (FirstName + " " + LastName).Trim();

        /// <summary>
        /// An empty, all-space or null FirstName gives ". LastName".
        /// </summary>
        public string InitialLastName => (Initial(FirstName) + ". " + LastName).Trim();

        /// <summary>
        /// "Ann" and "Lee" give "A.L", with no dot after the last initial; a blank FirstName gives
        /// ".L".
        /// </summary>
        public string Initials => (Initial(FirstName) + "." + Initial(LastName)).Trim();

        /// <summary>
        /// Takes the first character after trimming, so " ann" gives "a"; a null or all-space name
        /// gives null.
        /// </summary>
        private static string Initial(string name)
        {
            return string.IsNullOrWhiteSpace(name) ? null : name.Trim().Substring(0, 1);
        }
    }
}
