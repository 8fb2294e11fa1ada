using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Lib.Infrastructure.TemplateMerge
{
    /// <summary>
    /// The value of a merge field: TextValue for plain text and HTML, BinaryValue for a Word
    /// document.
    /// </summary>
    public class MergeFieldContentValue
    {
        public MergeFieldContentType ContentType { get; set; }

        public string TextValue { get; set; }

        public byte[] BinaryValue { get; set; }
    }
}
