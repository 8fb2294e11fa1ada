/*
 * Plain data holder with a record id, name, data type, and minimum and maximum assignment counts;
 * both counts start at 0 until set.
 */
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    public class MandatoryRecordAssignmentItem : IMandatoryRecordAssignmentItem
    {
        public MandatoryRecordAssignmentItem()
        {
            MinimumAssignments = 0;
        }
        public int RecordId { get; set; }
        public int MinimumAssignments { get; set; }
        public int MaximumAssignments { get; set; }
        public string Name { get; set; }
        public DramevioDataType DataType { get; set; }
    }
}
