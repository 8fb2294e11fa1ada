/*
 * Records an action taken on a record in some table, with optional verification and deletion
 * details. It joins the stored first and last names of the actioning, deleting and verifying users
 * into display names.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class RecordActionLog : CommonBusinessObject, IRecordActionLog
    {
        public DramevioTableId TableId { get; set; }
        public int RecordId { get; set; }
        public RecordActionLogType ActionType { get; set; }

        public string Comment { get; set;}
        
        public string VerificationComment { get; set; }

        /// <summary>
        /// Nullable, so an unverified entry can leave them empty; IsVerified is a separate stored
        /// flag, not derived from these.
        /// </summary>
        public int? VerifiedByUserId { get; set; }
        public DateTime? VerifiedDateTime { get; set; }

        public int? ActionedUserId { get; set; }
        public int? ActionReasonListItemId { get; set; }

        public string RequestedMachineName { get; set; }
        public string RecordName { get; set; }

        public string RecordDetails { get; set; }

        public bool IsVerified { get; set; }
        public bool IsActioned { get; set; }

        public int? DeletedByUserId { get; set; }
        public string DeletedMachineName { get; set; }
        public DateTime? DeleteActionedDate { get; set; }

        public string ActionedUserFirstName { get; set; }
        public string ActionedUserLastName { get; set; }
        /// <summary>
        /// Each of the three joined names is computed on every read from its own first/last pair
        /// via PersonNameHelper.FullName, so setting the parts is enough.
        /// </summary>
        public string ActionedUsersName => PersonNameHelper.FullName(this.ActionedUserFirstName, this.ActionedUserLastName);

        public string DeletedUserFirstName { get; set; }
        public string DeletedUserLastName { get; set; }
        public string DeletedUsersName => PersonNameHelper.FullName(this.DeletedUserFirstName, this.DeletedUserLastName);

        public string VerifiedUserFirstName { get; set; }
        public string VerifiedUserLastName { get; set; }
        public string VerifiedUsersName => PersonNameHelper.FullName(this.VerifiedUserFirstName, this.VerifiedUserLastName);

        public string ActionReasonName { get; set; }
        
    }
}
