/*
 * Mediator message collecting letter recipients as table/record pairs, with an optional template
 * ID.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class GenerateLetterMediatorMessage : BaseMediatorMessage
    {
        public GenerateLetterMediatorMessage()
        {
            Recipients = new List<TableRecordId>();
        }

        public List<TableRecordId> Recipients { get; }
        public int? TemplateId { get; set; }
        /// <summary>
        /// The mobile number is stored in the Name property of the new TableRecordId, and
        /// duplicates are not filtered out.
        /// </summary>
        public void AddRecipient(DramevioTableId tableId, int recordId, string mobileNumber)
        {
            Recipients.Add(new TableRecordId(tableId, recordId) { Name = mobileNumber });
        }
    }
}
