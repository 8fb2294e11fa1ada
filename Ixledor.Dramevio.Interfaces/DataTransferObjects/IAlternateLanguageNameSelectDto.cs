using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IAlternateLanguageNameSelectDto : ICommonDataTransferObject
    {
            int LanguageId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string LanguageName { get; set; }
}
}
