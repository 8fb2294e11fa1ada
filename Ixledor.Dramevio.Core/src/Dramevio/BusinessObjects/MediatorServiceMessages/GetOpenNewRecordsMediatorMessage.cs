/*
 * Mediator message that gathers summary data about open new-record items. Each SearchRecordData
 * holds a table, name, image bytes, initials and status colour, and Add appends it to a list
 * created on first use.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class SearchRecordData
    {
        public int UniqueEphemeralId { get; set; }
        public DramevioTableId TableId { get; set; }
        public string Name { get; set; }
        public bool IsMultiRecord { get; set; }
        public byte[] ImageFileContent { get; set; }

        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        public string Initials { get; set; }
        public int? StatusColour { get; set; }
    }

    public class GetOpenNewRecordsMediatorMessage: BaseMediatorMessage
    {
        /// <summary>
        /// Stays null until the first Add, so a message with no items returns null rather than an
        /// empty list.
        /// </summary>
        public List<SearchRecordData> Items { get; private set; }

        public void Add(SearchRecordData record)
        {
            if (Items == null)
                Items = new List<SearchRecordData>();

            Items.Add(record);
        }
    }
}
