/*
 * Communication method definition with record and system types, and a CompareText used to
 * recognise content that belongs to this method.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunicationMethod : CommonBusinessObject, ICommunicationMethod
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public CommunicationMethodRecordType RecordType { get; set; }

        public CommunicationMethodSystemType SystemType { get; set; }

        public string CompareText { get; set; }

        public bool CanReceiveSms { get; set; }
        /// <summary>
        /// This is used to match the content of a communication item to a communication method
        /// </summary>
        public bool IsCompareMatched(string text)
        {
            // Null or empty input never matches, and neither does an unset CompareText.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(CompareText))
                return false;

            // Case-insensitive substring test under the current culture. For example, CompareText
            // "mobile" matches "My Mobile".
            return text.IndexOf(CompareText, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
