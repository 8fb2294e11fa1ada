using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    /// <summary>
    /// A relationship between two records, each named by its table and id.
    /// </summary>
    public interface IPersonRelationship
    {
        DramevioTableId FirstTableId { get; set; }
        int FirstRecordId { get; set; }
        DramevioTableId SecondTableId { get; set; }
        int SecondRecordId { get; set; }
    }
}
