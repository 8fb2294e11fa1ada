using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IAlternateLanguageName : ICommonBusinessObject
    {
            int LanguageId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
}
}
