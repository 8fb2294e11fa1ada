using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyContact : IPerson
    {
            int CompanyId { get; set; }
        int PersonId { get; set; }
        WorkType DefaultJobWorkType { get; set; }
        string CompanyName { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        bool IsActive { get; }
}
}
