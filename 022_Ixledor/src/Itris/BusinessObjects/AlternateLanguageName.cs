using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// A name and description for a record in another language, keyed by table, record and
    /// language.
    /// </summary>
    public class AlternateLanguageName : CommonBusinessObject, IAlternateLanguageName
    {
        public int LanguageId { get; set; }

        public ItrisTableId TableId { get; set; }

        public int RecordId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string LanguageName { get; set; }
    }
}
