using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface ISubmissionWarningData
    {
            int CompanyContactId { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        int JobId { get; set; }
        IPerson Person { get; set; }
        void ClearAssociatedContacts();
        void AddAssociatedContactId(int contactId);
        int PersonId { get; set; }
}
}
