/*
 * Describes a data group by name, description and byte record type; the nullable parent id lets a
 * group sit under another group.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DataGroupDto : CommonDataTransferObject, IDataGroupDto
    {
        #region Public Properties

        public string Name { get; set; }
        public string Description { get; set; }
        public byte RecordType { get; set; }
        public int? ParentDataGroupId { get; set; }

        #endregion
    }
}
