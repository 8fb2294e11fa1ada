using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMailshotActivity : ICommonBusinessObject
    {
            string Name { get; set; }
        MailshotSource MailshotSource { get; set; }
        MailshotRecordType MailshotRecordType { get; set; }
        string Description { get; set; }
}
}
