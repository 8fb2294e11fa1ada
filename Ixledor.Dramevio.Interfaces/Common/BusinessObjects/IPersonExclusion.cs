using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    /// <summary>
    /// A company or one of its contacts that a person is not to be put forward to.
    /// </summary>
    public interface IPersonExclusion
    {
        int? CompanyId { get; set; }
        int? CompanyContactId { get; set; }
        PersonExclusionType ExclusionType { get; set; }
    }
}
