using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageStringDto : ICommonDataTransferObject
    {
            string LanguageKey { get; set; }
        byte LanguageType { get; set; }
        string Text { get; set; }
        int MajorVersion { get; set; }
        int MinorVersion { get; set; }
        int Build { get; set; }
        int Release { get; set; }
}
}
