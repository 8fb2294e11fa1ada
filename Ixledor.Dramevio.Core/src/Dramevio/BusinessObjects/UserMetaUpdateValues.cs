/*
 * Plain mutable carrier for the results of a user meta update, grouping lists of record ids with
 * flags and optional upgrade and applicant inbox details. It has no logic of its own; each
 * property is an auto-property, so the lists stay null until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class UserMetaUpdateValues : IUserMetaUpdateValues
    {
        public List<int> CommunityPostIds { get; set; }
        public bool HasAnyNewCommunityPost { get; set; }
        public List<int> AppointmentIds { get; set; }
        public List<int> TaskIds { get; set; }
        public List<int> NotificationIds { get; set; }
        public List<int> ReminderIds { get; set; }
        public DateTimeOffset? UpgradeDateTimeOffset { get; set; }
        public string UpgradeVersion { get; set; }
        public int? ProductReleaseId { get; set; }
        public bool IsAgentRunning { get; set; }
        public bool HasApplicantInbox { get; set; }
        public DateTime? LastApplicantInboxCreatedDateTime { get; set; }
    }
}
