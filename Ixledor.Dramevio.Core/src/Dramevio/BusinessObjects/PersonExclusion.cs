using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A company, or one of its contacts, that a person is not to be put forward to, as read from
    /// the person's exclusion rows.
    /// </summary>
    public class PersonExclusion : IPersonExclusion
    {
        public int? CompanyId { get; set; }
        public int? CompanyContactId { get; set; }
        public PersonExclusionType ExclusionType { get; set; }
    }
}
