/*
 * Holds a business's name, registration number, contact details and optional parent and access
 * group ids, and derives a one-line form of its address.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BaseBusiness : CommonBusinessObject, IBaseBusiness
    {
        public int? ParentId { get; set; }

        public int? AccessGroupId { get; set; }

        public string Name { get; set; }

        public string RegistrationNumber { get; set; }

        public string Address { get; set; }

        /// <summary>
        /// Leaves PostCode out and returns null when Address is null; for example, "1 High
        /// St\r\nTown" becomes "1 High St, Town".
        /// </summary>
        public string AddressLine
        {
            get
            {
                // Only CRLF breaks are joined with ", "; lone LF or CR breaks stay as they are.
                if (Address != null)
                {
                    return Address.Replace("\r\n", ", ");
                }

                return null;
            }
        }

        public string PostCode { get; set; }

        public string MainTelephone { get; set; }

        public string WebAddress { get; set; }
    }
}
