/*
 * Converts mailshot activities between select rows, transfer objects and MailshotActivity business
 * objects. Every path copies the name, source, record type and description. Only the record type
 * changes form: a number on the row and DTO side, and a MailshotRecordType on the business object
 * side.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class MailshotActivityAdaptor : CommonWorkspaceAdaptor<IMailshotActivity, IMailshotActivitySelectDto, IMailshotActivityDto>
    {
        /// <summary>
        /// The MailshotRecordType cast is unchecked, so a number with no named member passes
        /// through unchanged. A null item throws NullReferenceException.
        /// </summary>
        public override IMailshotActivity CreateBusinessObject(IMailshotActivitySelectDto item)
        {
            return new MailshotActivity()
                       {
                           Name = item.Name,
                           MailshotSource = item.MailshotSource, 
                           MailshotRecordType = (MailshotRecordType)item.MailshotRecordType, 
                           Description = item.Description
                       };
        }

        /// <summary>
        /// Uses the same four fields and the same unchecked cast as the select path.
        /// </summary>
        public override IMailshotActivity CreateBusinessObjectFromDto(IMailshotActivityDto item)
        {
          return new MailshotActivity()
          {
            Name = item.Name,
            MailshotSource = item.MailshotSource,
            MailshotRecordType = (MailshotRecordType)item.MailshotRecordType,
            Description = item.Description
          };
        }

        /// <summary>
        /// The record type is narrowed to byte, so only values 0 to 255 keep their number; a type
        /// of 1 is written as 1.
        /// </summary>
        public override IMailshotActivityDto CreateDataTransferObject(IMailshotActivity item)
        {
          return new MailshotActivityDto()
          {
            Name = item.Name,
            MailshotSource = item.MailshotSource,
            MailshotRecordType = (byte)item.MailshotRecordType,
            Description = item.Description
          };
        }
    }
}
