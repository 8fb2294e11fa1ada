/*
 * Extends the compliance item DTO with extra fields for select results: the custom field's name
 * and optional data type, a verification flag, a boolean value name, and link data held as a
 * string.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceItemSelectDto : ComplianceItemDto, IComplianceItemSelectDto
    {
        #region Constructors


        #endregion

        #region Properties

        public string CustomFieldName { get; set; }
		
        public byte? CustomFieldDataType { get; set; }
		
        public bool RequiresVerification { get; set; }
		
        public string BooleanCompliantValueName { get; set; }
		
        public string LinkXmlData { get; set; }
		
        #endregion
    }
}
