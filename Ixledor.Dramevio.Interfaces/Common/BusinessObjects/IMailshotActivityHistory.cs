using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMailshotActivityHistory : ICommonBusinessObject
    {
            int MailshotActivityId { get; set; }
        int PersonId { get; set; }
        int? CompanyContactId { get; set; }
}
}
