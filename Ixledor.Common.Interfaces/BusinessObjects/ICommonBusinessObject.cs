using System;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface ICommonBusinessObject
    {
        DateTime? CreatedDateTime { get; set; }

        DateTimeOffset? CreatedDateTimeOffset { get; set; }

        string CreatedUserFirstName { get; set; }

        int? CreatedUserId { get; set; }

        string CreatedUserLastName { get; set; }

        int Id { get; set; }

        bool IsNew { get; }

        DateTime? LastAuditDateTime { get; }

        DateTime? ModifiedDateTime { get; set; }

        DateTimeOffset? ModifiedDateTimeOffset { get; set; }

        string ModifiedUserFirstName { get; set; }

        int? ModifiedUserId { get; set; }

        string ModifiedUserLastName { get; set; }

        RecordStatus RecordStatus { get; set; }

        CommonObjectState State { get; set; }

        bool IsSelected { get; set; }
    }
}
