/*
 * Holds a name and description in one language, by LanguageId, for the record given by TableId and
 * RecordId, with LanguageName for display.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class AlternateLanguageName : CommonBusinessObject, IAlternateLanguageName
    {
        public int LanguageId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string LanguageName { get; set; }
    }
}
