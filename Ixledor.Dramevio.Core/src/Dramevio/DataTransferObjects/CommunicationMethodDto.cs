/*
 * Describes a communication method by name, description, byte record and system types, a compare
 * text and whether it can receive SMS, over the shared base fields.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationMethodDto : CommonDataTransferObject, ICommunicationMethodDto
    {
        #region Public Properties

        public string Name { get; set; }
        public string Description { get; set; }
        public byte RecordType { get; set; }
        public byte SystemType { get; set; }
        public string CompareText { get; set; }
        public bool CanReceiveSms { get; set; }

        #endregion
    }
}
