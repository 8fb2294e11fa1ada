/*
 * Identifies a record by table id and record id, with display names, a primary flag and id, a
 * deleted flag and an untyped Tag for caller data. The DataMember names fix the serialized keys.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class TableRecordId : ITableRecordId
    {
        #region Constructors

        /// <summary>
        /// Leaves every property at its default, for callers that fill in the properties
        /// afterwards.
        /// </summary>
        public TableRecordId()
        {
        }

        public TableRecordId(DramevioTableId tableId, int recordId)
        {
            TableId = tableId;
            RecordId = recordId;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Has no DataMember attribute, so the deleted flag is not serialized; the same holds for
        /// Tag.
        /// </summary>
        public bool IsDeleted { get; set; }

        #endregion

        #region Properties

        [DataMember(Name = "PrimaryId")]
        public int PrimaryId { get; set; }

        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "ExtraName")]
        public string ExtraName { get; set; }

        [DataMember(Name = "IsPrimary")]
        public bool IsPrimary { get; set; }

        public object Tag { get; set;}
        #endregion
    }
}
