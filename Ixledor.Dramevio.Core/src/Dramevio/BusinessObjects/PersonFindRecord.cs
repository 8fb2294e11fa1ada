/*
 * Holds one row of a person or company search result, where the two nullable company ids decide
 * which kind of record the row is. The display name and the reported table are both computed from
 * that choice rather than stored, so setting the ids correctly is what makes Name and TableId
 * agree.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonFindRecord : CommonBusinessObject, IPersonFindRecord
    {
        public int PersonId { get; set; }
        public int? CompanyContactId { get; set; }
        public int? CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string Telephone { get; set; }
        public string EmailAddress { get; set; }
        public string WebAddress { get; set; }
        public int? StatusColour { get; set; }
        
        [DataAdaptorAttribute(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// A company row shows its stored company name. People and company contacts combine only
        /// first and last name, so title and middle name are left out.
        /// </summary>
        public string Name => this.TableId == DramevioTableId.Companies ? this.CompanyName : PersonNameHelper.FullName(this.FirstName, this.LastName);

        public string Initials => PersonNameHelper.Initials(this.FirstName, this.LastName);

        /// <summary>
        /// People when neither CompanyId nor CompanyContactId is set. CompanyContacts whenever
        /// CompanyContactId is set, even if CompanyId is also set. Companies when only CompanyId is
        /// set.
        /// </summary>
        public DramevioTableId TableId
        {
            get
            {
                if (!CompanyId.HasValue && !CompanyContactId.HasValue) { return DramevioTableId.People; }
                if (CompanyContactId.HasValue) { return DramevioTableId.CompanyContacts; }
                else { return DramevioTableId.Companies; }
            }
        }

        public byte[] Image { get; set; }
    }
}
