using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ITextSearchOptionString
    {
            /// <summary>
        /// Returns null for empty text, for None, and for options not listed. The text is trimmed
        /// first.
        /// </summary>
        string SearchString { get; }
        SearchValueType SearchValueOption { get; }
        bool IsNoneAssigned { get; set; }
        /// <summary>
        /// Secondary value that only the email and phone exact-match options produce, e.g. the
        /// domain taken from an email address.
        /// </summary>
        string SearchExtraString { get; }
        string EntryText { get; set; }
}
}
