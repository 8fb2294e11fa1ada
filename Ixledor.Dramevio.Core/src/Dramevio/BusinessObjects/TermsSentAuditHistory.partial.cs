/*
 * Records a time at which terms were sent for a source record, which is identified by its table id
 * and record id.
 */
using System;
using System.Security.AccessControl;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class TermsSentAuditHistory : CommonBusinessObject, ITermsSentAuditHistory
    {
        #region Properties

        public DramevioTableId SourceTableId { get; set; }

        public int SourceRecordId { get; set; }

        public DateTime SentDateTime { get; set; }

        #endregion
    }
}
