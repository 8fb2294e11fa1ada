using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {

    /// <summary>
    /// Data Transfer Object describing the values needed for the user meta
    /// </summary>
    public class UserMetaUpdateValuesSelectDto : IUserMetaUpdateValuesSelectDto {
        /// <summary>
        /// Returns the list of PostIds for the most recent COM-11 and COM-12 posts for each source within a results set, as a comma and space separated string. Please note ff this is being used in conjunction with TotalRecordCount then please use the ‘ip_UserMetaUpdateValuesSelect’ stored procedure and NOT the ScrollableSelect version of this that has the same dataset as the Select version.
        /// </summary>
        public String CommunityPostIds { get; set; }
        /// <summary>
        /// Shows if there is a post from a source with a time period in the UserMetaTimePeriod table that the user has an unread notification record for. This property will only exist in the ‘ScrollableUserMetaUpdateValuesSelect’ stored procedure.
        /// </summary>
        public bool HasAnyNewCommunityPost { get; set; }
        /// <summary>
        /// Returns the list of AppointmentIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        public String AppointmentIds { get; set; }
        /// <summary>
        /// Returns the list of TaskIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        public String TaskIds { get; set; }
        /// <summary>
        /// Returns the list of NotificationIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        public String NotificationIds { get; set; }
        /// <summary>
        /// Returns the list of ReminderIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        public String ReminderIds { get; set; }
        /// <summary>
        /// Returns the UpgradeDateTimeOffset of the System setting to be used for refresh of UserSettings, as UTC
        /// </summary>
        public DateTimeOffset? UpgradeDateTimeOffset { get; set; }
        /// <summary>
        /// Returns the UpgradeVersion of the System setting to be used for refresh
        /// </summary>
        public String UpgradeVersion { get; set; }
        /// <summary>
        /// Returns the ProductReleaseId of the System setting to be used for refresh
        /// </summary>
        public Int32? ProductReleaseId { get; set; }
        /// <summary>
        /// Returns true if the Porcess type is ‘InternalAgent’, the LastAgentOperationDateTime is less than 5 minutes ago and the LastAgentOperationDateTime value has a status of either of ‘Started’ or ‘In Progress’
        /// </summary>
        public bool IsAgentRunning { get; set; }
        /// <summary>
        /// Has applicant inbox will return any unread or unactioned items in the applicant inbox.
        /// </summary>
        public bool HasApplicantInbox { get; set; }
        /// <summary>
        /// Returns the last created date and time of the applciant inbox item.
        /// </summary>
        public DateTime? LastApplicantInboxCreatedDateTime { get; set; }
    }
}
