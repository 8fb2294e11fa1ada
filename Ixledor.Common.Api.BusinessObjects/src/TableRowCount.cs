/*
 * Pairs a table name with its row count as a data contract.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class TableRowCount : CommonBusinessObject, ITableRowCount
    {
        [DataMember(Name = "TableName")]
        public string TableName { get; set; }

        /// <summary>
        /// This is an int, so counts above 2,147,483,647 do not fit.
        /// </summary>
        [DataMember(Name = "RowCount")]
        public int RowCount { get; set; }
    }
}
