/*
 * Converts records of which person or company contact a mailshot activity reached. Every path
 * copies the three link ids. The select row also carries the first name, last name, company name
 * and company id for display.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class MailshotActivityHistoryAdaptor : CommonWorkspaceAdaptor<IMailshotActivityHistory, IMailshotActivityHistorySelectDto, IMailshotActivityHistoryDto>
    {
        /// <summary>
        /// This is the only path that fills FirstName, LastName, CompanyName and CompanyId, so only
        /// objects built from select rows carry these names.
        /// </summary>
        public override IMailshotActivityHistory CreateBusinessObject(IMailshotActivityHistorySelectDto item)
        {
            return
                new MailshotActivityHistory()
                    {
                      MailshotActivityId = item.MailshotActivityId, 
                      PersonId = item.PersonId,
                      CompanyContactId = item.CompanyContactId,
                      FirstName = item.FirstName,
                      LastName = item.LastName,
                      CompanyName = item.CompanyName,
                      CompanyId = item.CompanyId
                    };
        }
        
        /// <summary>
        /// Copies only MailshotActivityId, PersonId and CompanyContactId, leaving the name and
        /// company fields unset by this method.
        /// </summary>
        public override IMailshotActivityHistory CreateBusinessObjectFromDto(IMailshotActivityHistoryDto item)
        {
            return
                new MailshotActivityHistory()
                {
                    MailshotActivityId = item.MailshotActivityId,
                    PersonId = item.PersonId,
                    CompanyContactId = item.CompanyContactId
                };
        }

        /// <summary>
        /// Writes only the three link ids to the DTO. The display fields from the select row do not
        /// travel through MailshotActivityHistoryDto.
        /// </summary>
        public override IMailshotActivityHistoryDto CreateDataTransferObject(IMailshotActivityHistory item)
        {
          return new MailshotActivityHistoryDto()
          {
            MailshotActivityId = item.MailshotActivityId,
            PersonId = item.PersonId,
            CompanyContactId = item.CompanyContactId
          };
        }
    }
}
