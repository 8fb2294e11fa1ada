/*
 * Numbers each agent that a setting can belong to: 0 for none, then 1 to 31 with no gaps. Each
 * number is paired with a display label through a System.ComponentModel Description attribute. An
 * int cast yields the number, not the name, so changing a number changes which agent any number
 * already held refers to. A new agent fits at 32 if the run is to stay unbroken.
 */
using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// Identifies the agent associated with a setting.
    /// </summary>
    public enum AgentSettingId
    {
        /// <summary>
        /// Zero is also default(AgentSettingId), so an unset field reads as None.
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// Labels are free text and need not match the names; for example, LatestFileDownloader is
        /// labelled Latest File Downloader. Look members up by name or number, not by label.
        /// </summary>
        [Description("Applicant Job Scan Agent")]
        ApplicantJobScan = 1,

        [Description("Timesheet Reminder Agent")]
        TimesheetReminder = 2,

        [Description("Reference Request Agent")]
        ReferenceRequest = 3,

        [Description("Latest File Downloader")]
        LatestFileDownloader = 4,

        [Description("Licensing Agent")]
        Licensing = 5,

        [Description("Expired Placement Notification Agent")]
        ExpiredPlacementNotification = 6,

        [Description("User Monitor Report Agent")]
        UserMonitorReport = 7,

        [Description("Administrator Report Agent")]
        AdministratorReport = 8,

        [Description("Compliance Expiry for Placement Agent")]
        ComplianceExpiryForPlacement = 9,

        [Description("Disk Space Warning Agent")]
        DiskSpaceWarning = 10,

        [Description("Compliance Expiry Agent")]
        ComplianceExpiry = 11,

        [Description("Visa Expiry Agent")]
        VisaExpiry = 12,

        [Description("Metadata Collect Agent")]
        MetaDataCollect = 13,

        [Description("Metadata Send Agent")]
        MetaDataSend = 14,

        [Description("SQL Login Removal Agent")]
        SqlLoginRemoval = 15,

        [Description("Record Deletion Agent")]
        RecordDeletion = 16,

        [Description("Value Recalculation Agent")]
        ValueRecalculation = 17,

        [Description("TruncateSearchResult")]
        TruncateSearchResult = 18,

        [Description("SpecialWords")]
        SpecialWords = 19,

        [Description("SMS Inbound Agent")]
        SmsInbound = 20,

        [Description("SMS Outbound Agent")]
        SmsOutbound = 21,

        [Description("SMS Cleanup Agent")]
        SmsCleanup = 22,

        [Description("Task Log Clean-up Agent")]
        TaskLogCleanUp = 23,

        [Description("Email Item Process Log Clean-up Agent")]
        EmailItemProcessLogCleanUp = 24,

        [Description("Installation Agent")]
        Installation = 25,

        [Description("Announcements Agent")]
        Announcements = 26,

        [Description("Agent Watchdog")]
        AgentWatchdog = 27,

        [Description("Process Radar Scan Agent")]
        ProcessRadarScan = 28,

        [Description("Data Update Agent")]
        DataUpdate = 29,

        [Description("Triggered Notifications Agent")]
        TriggeredNotifications = 30,

        /// <summary>
        /// This is the highest value, 31, and its label orders the words differently from the
        /// member name: Outbound Email Agent.
        /// </summary>
        [Description("Outbound Email Agent")]
        EmailOutbound = 31,
    }
}
