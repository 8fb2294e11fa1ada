/*
 * Links a compliance item, by its id, to a record given as a table id plus a record id. All three
 * are non-nullable ints that default to 0.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceRecordLinkDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IComplianceRecordLinkDto
    {
        #region Constructors


        #endregion

        #region Properties

        public int ComplianceItemId { get; set; }
		
        public int TableId { get; set; }
		
        public int RecordId { get; set; }
		
        #endregion
    }
}
