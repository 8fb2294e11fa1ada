/*
 * Holds a name and description in one language (LanguageId) for a record given by TableId and
 * RecordId, on the common DTO base.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AlternateLanguageNameDto : CommonDataTransferObject, IAlternateLanguageNameDto
    {
        public int LanguageId { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
