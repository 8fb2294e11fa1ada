/*
 * Flattens a communication, its method's name, description, types and SMS capability, and one
 * link's table, record, link id, order, extension and default flags into a single read-side row.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationSelectDto : CommunicationDto, ICommunicationSelectDto
    {
        #region Public Properties

        public string MethodName { get; set; }
        public string MethodDescription { get; set; }
        public byte RecordType { get; set; }
        public byte SystemType { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public int CommunicationLinkId { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsDefaultBaseType { get; set; }
        public string Extension { get; set; }
        public bool IsDefaultSms { get; set; }
        public bool CanReceiveSms { get; set; }

        #endregion
    }
}
