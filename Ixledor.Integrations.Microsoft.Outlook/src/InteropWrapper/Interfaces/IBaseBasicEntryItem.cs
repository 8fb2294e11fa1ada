/*
 * Shared contract for Outlook items that carry a body, attachments, reminders and user properties,
 * built on IBaseObjectEntryItem. Its read-only members, such as Saved, CreationTime and Size, sit
 * beside editable content. The user-property helpers wrap IUserProperties with typed getters and
 * setters keyed by property name. Save, Close and Delete return or end the item's persisted state.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseBasicEntryItem : IBaseObjectEntryItem
    {
        IAttachments Attachments { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        string Categories { get; set; }
        string Companies { get; set; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        DateTime CreationTime { get; }
        OlDownloadState DownloadState { get; }
        /// <summary>
        /// This is a read-only property despite its Get prefix, and it yields the item's
        /// IInspector.
        /// </summary>
        IInspector GetInspector { get; }
        bool IsForwarded { get; }
        bool IsReplied { get; }
        bool IsUnread { get; set; }
        DateTime LastModificationTime { get; }
        OlRemoteStatus MarkForDownload { get; set; }
        string Mileage { get; set; }
        bool NoAging { get; set; }
        bool ReminderSet { get; set; }
        DateTime ReminderTime { get; set; }
        bool Saved { get; }
        string SentTag { get; set; }
        int Size { get; }
        string Subject { get; set; }
        IUserProperties UserProperties { get; }

        void Close();
        bool Delete();
        /// <summary>
        /// With no argument, modalWindow is false and the call is non-modal. The bool result
        /// reports the outcome.
        /// </summary>
        bool Display(bool modalWindow = false);
        IUserProperty GetUserProperty(string propertyName);
        /// <summary>
        /// The nullable returns let "not set" stay distinct from false or 0. For example, an
        /// undefined property can come back as null rather than a real value.
        /// </summary>
        bool? GetUserPropertyBooleanValue(string propertyName);
        int? GetUserPropertyIntegerValue(string propertyName);
        string GetUserPropertyStringValue(string propertyName);
        /// <summary>
        /// Lets a caller check for a property before reading it, instead of relying on a null from
        /// the typed getters.
        /// </summary>
        bool IsUserPropertyDefined(string propertyName);
        byte[] ReadAllBytes();
        /// <summary>
        /// handleError defaults to true. The bool result, rather than an exception, is the result
        /// callers can check.
        /// </summary>
        bool Save(bool handleError = true);
        void SaveAs(string path);
        /// <summary>
        /// Each setter takes a non-nullable value, so the setters have no way to store null, unlike
        /// the nullable getters above.
        /// </summary>
        void SetUserPropertyBooleanValue(string propertyName, bool value);
        void SetUserPropertyIntegerValue(string propertyName, int value);
        void SetUserPropertyStringValue(string propertyName, string value);
    }
}
