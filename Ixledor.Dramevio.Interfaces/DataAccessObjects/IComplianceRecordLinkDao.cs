using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IComplianceRecordLinkDao : IBaseDataAccessObject<IComplianceRecordLinkDto>
    {
        /// <summary>
        /// Select First ComplianceRecordLink
        /// </summary>
        /// <param name="id">A specific ComplianceRecordLink ID to select.</param>
        /// <returns></returns>
        IComplianceRecordLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Select ComplianceRecordLink
        /// </summary>
        /// <param name="id">A specific ComplianceRecordLink ID to select. Null to ignore this filter.</param>
        /// <param name="complianceItemId">Required ComplianceItemId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected ComplianceItem.</param>
        /// <param name="tableId">Required TableId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected Table.</param>
        /// <param name="recordId">Required RecordId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected Record.</param>
        /// <returns></returns>
        ICollection<IComplianceRecordLinkSelectDto> Select(int? id, int? complianceItemId, int? tableId, int? recordId);
    }
}
