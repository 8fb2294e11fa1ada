using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserMetaUpdateValuesSelectDto
    {
            /// <summary>
        /// Returns the list of PostIds for the most recent COM-11 and COM-12 posts for each source within a results set, as a comma and space separated string. Please note ff this is being used in conjunction with TotalRecordCount then please use the ‘ip_UserMetaUpdateValuesSelect’ stored procedure and NOT the ScrollableSelect version of this that has the same dataset as the Select version.
        /// </summary>
        string CommunityPostIds { get; set; }
        /// <summary>
        /// Shows if there is a post from a source with a time period in the UserMetaTimePeriod table that the user has an unread notification record for. This property will only exist in the ‘ScrollableUserMetaUpdateValuesSelect’ stored procedure.
        /// </summary>
        bool HasAnyNewCommunityPost { get; set; }
        /// <summary>
        /// Returns the list of AppointmentIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        string AppointmentIds { get; set; }
        /// <summary>
        /// Returns the list of TaskIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        string TaskIds { get; set; }
        /// <summary>
        /// Returns the list of NotificationIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        string NotificationIds { get; set; }
        /// <summary>
        /// Returns the list of ReminderIds for the records within a Recordset as a comma and space separated string.
        /// </summary>
        string ReminderIds { get; set; }
        /// <summary>
        /// Returns the UpgradeDateTimeOffset of the System setting to be used for refresh of UserSettings, as UTC
        /// </summary>
        DateTimeOffset? UpgradeDateTimeOffset { get; set; }
        /// <summary>
        /// Returns the UpgradeVersion of the System setting to be used for refresh
        /// </summary>
        string UpgradeVersion { get; set; }
        /// <summary>
        /// Returns the ProductReleaseId of the System setting to be used for refresh
        /// </summary>
        int? ProductReleaseId { get; set; }
        /// <summary>
        /// Returns true if the Porcess type is ‘InternalAgent’, the LastAgentOperationDateTime is less than 5 minutes ago and the LastAgentOperationDateTime value has a status of either of ‘Started’ or ‘In Progress’
        /// </summary>
        bool IsAgentRunning { get; set; }
        /// <summary>
        /// Has applicant inbox will return any unread or unactioned items in the applicant inbox.
        /// </summary>
        bool HasApplicantInbox { get; set; }
        /// <summary>
        /// Returns the last created date and time of the applciant inbox item.
        /// </summary>
        DateTime? LastApplicantInboxCreatedDateTime { get; set; }
}
}
