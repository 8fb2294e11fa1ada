/*
 * Report row for one permission override on a record, naming the overriding user, the area and
 * submission level, and whether and when another user agreed, plus computer name and notes.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PermissionOverrideLog : BaseReportItem, IPermissionOverrideLog
    {
        public int OverrideUserId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public PermissionOverrideArea OverrideArea { get; set; }

        public Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType? OverrideSubmissionLevel { get; set; }

        public bool IsAgreed { get; set; }

        public int? IsAgreedByUserId { get; set; }

        public System.DateTime? AgreedDateTime { get; set; }

        public string AgreedUserFirstName { get; set; }

        public string AgreedUserLastName { get; set; }

        /// <summary>
        /// Computed on each read from the agreed user's first and last names.
        /// </summary>
        public string AgreedUsersName => PersonNameHelper.FullName(AgreedUserFirstName, AgreedUserLastName);

        public string ComputerName { get; set; }

        public string Notes { get; set; }
    }
}
