/*
 * Describes a mailshot activity by its name, description, source and record type, alongside the
 * common business-object fields.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    public class MailshotActivity : CommonBusinessObject, IMailshotActivity
    {
        public string Name { get; set; }

        public MailshotSource MailshotSource { get; set; }

        public MailshotRecordType MailshotRecordType { get; set; }

        public string Description { get; set; }
    }
}
