using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationMethodSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        byte RecordType { get; set; }
        byte SystemType { get; set; }
        string CompareText { get; set; }
        /// <summary>
        /// Tells whether numbers of this method may be offered as SMS targets.
        /// </summary>
        bool CanReceiveSms { get; set; }
}
}
