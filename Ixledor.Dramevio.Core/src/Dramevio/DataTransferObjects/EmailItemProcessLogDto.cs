/*
 * Logs the processing of one email item: an optional log id, a byte direction, the machine name,
 * the message id and the id it replies to.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailItemProcessLogDto : CommonDataTransferObject, IEmailItemProcessLogDto
    {
        #region Public Properties

        public int? EmailItemProcessLogId { get; set; }

        public byte Direction { get; set; }

        public string MachineName { get; set; }
        public string MessageId { get; set; }
        public string InReplyTo { get; set; }

        #endregion
    }
}
