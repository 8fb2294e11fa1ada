/*
 * Carries the inputs that describe one compliance target: the table and record it points at, the
 * required work type and level, the date range and flags. HasAssignment is derived from the
 * identifying fields.
 */
using System;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Interfaces.BusinessObjects;
namespace Ixledor.Dramevio.Compliance.Arguments
{
    public class ComplianceTargetArgs
    {
        #region Properties

        public DramevioTableId ComplianceTargetTableId { get; set; }
        public int? ComplianceRecordId { get; set; }
        public int? GlobalComplianceRecordId { get; set; }
        public int? ComplianceJobFunctionListItemId { get; set; }
        public WorkType ComplianceTargetWorkType { get; set; }
        public CompliantLevel? RequiredCompliantLevel { get; set; }
        public bool IncludeUnverifiedCompliance { get; set; }
        public DateTime? ComplianceStartDate { get; set; }
        public DateTime? ComplianceEndDate { get; set; }

        public ICommonBusinessObject TargetRecord { get; set; }
        
        public bool IsTargetFixed { get; set; }
        
        /// <summary>
        /// If a compliance assignment is required to save this compliance target entry.
        /// </summary>
        public bool IsAssignmentRequired { get; set; }

        /// <summary>
        /// True when any one of four identifiers is present: a table id above zero, a record id
        /// above zero, a set TargetRecord, or a job function list item id above zero. A null int?
        /// compares false, so it counts as absent; with all defaults the result is false, and
        /// setting only ComplianceRecordId to 5 makes it true.
        /// </summary>
        public bool HasAssignment
        {
            get => !(this.ComplianceTargetTableId <= 0
                     && !(this.ComplianceRecordId > 0)
                     && this.TargetRecord is null
                     && !(this.ComplianceJobFunctionListItemId > 0));
        }

        #endregion
    }
}
