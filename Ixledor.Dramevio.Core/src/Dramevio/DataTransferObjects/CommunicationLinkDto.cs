/*
 * Ties a communication to a record by table id and record id, with a display order, an extension
 * and flags for default base type and default SMS.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationLinkDto : CommonDataTransferObject, ICommunicationLinkDto
    {
        #region Public Properties

        public int CommunicationId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public bool IsDefaultBaseType { get; set; }
        public int DisplayOrder { get; set; }
        public string Extension { get; set; }
        public bool IsDefaultSms { get; set; }

        #endregion
    }
}
