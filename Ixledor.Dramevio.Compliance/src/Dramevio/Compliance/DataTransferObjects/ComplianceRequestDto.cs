/*
 * Holds a compliance request: source and target each given as a table id plus a record id, the
 * requesting user, an optional due date, job function and global group, notes, a byte priority and
 * a cancellation flag.
 */
using System;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceRequestDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceRequestDto
    {
        #region Constructors


        #endregion

        #region Properties

        public int SourceTableId { get; set; }

        public int SourceRecordId { get; set; }

        public int TargetTableId { get; set; }

        public int TargetRecordId { get; set; }

        public int RequestedUserId { get; set; }

        public DateTime? RequiredByDateTime { get; set; }

        public string Notes { get; set; }

        public byte Priority { get; set; }

        public int? JobFunctionListItemId { get; set; }

        public int? GlobalComplianceGroupId { get; set; }

        public bool IsCancelled { get; set; }

        #endregion
    }
}
