/*
 * Wraps a late-bound Outlook item COM object and exposes its fields as typed properties,
 * forwarding each read and write through the dynamic ComObject from the base class. Wrappers for
 * attachments, the inspector and user properties are created on first access, cached, and released
 * in Dispose before the base disposal. SentTag is stored as a text user property and cached in a
 * field that its setter clears. Delete, Display and Save catch COM failures, log them and return
 * false, except when the error is rethrown.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;
using System.Runtime.InteropServices;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public abstract class BaseBasicEntryItem : BaseObjectEntryItem, IBaseBasicEntryItem
    {
        private const string
            UserPropertyNameSentTag = "SentTag";

        /// <summary>
        /// Cached child wrappers stay null until first use and are reset to null in Dispose.
        /// </summary>
        private IAttachments _attachments;
        private IInspector _inspector;
        private IUserProperties _userProperties;
        /// <summary>
        /// Null means either not read yet or the property is absent, so a missing SentTag is looked
        /// up again on every get.
        /// </summary>
        private string _sentTag;

        protected BaseBasicEntryItem(dynamic comObject, IApplication application) : base((object)comObject, application) { }

        public IAttachments Attachments => _attachments ??= new Attachments(ComObject.Attachments, Application);

        public string Body
        {
            get => ComObject.Body;
            set => ComObject.Body = value;
        }

        public string BillingInformation
        {
            get => ComObject.BillingInformation;
            set => ComObject.BillingInformation = value;
        }

        public string Categories
        {
            get => ComObject.Categories;
            set => ComObject.Categories = value;
        }

        public string Companies
        {
            get => ComObject.Companies;
            set => ComObject.Companies = value;
        }

        public string ConversationIndex => ComObject.ConversationIndex;
        public string ConversationTopic => ComObject.ConversationTopic;
        public DateTime CreationTime => ComObject.CreationTime;
        /// <summary>
        /// The COM value is cast straight to the enum, so a number with no named member passes
        /// through unchanged.
        /// </summary>
        public OlDownloadState DownloadState => (OlDownloadState) ComObject.DownloadState;
        public IInspector GetInspector => _inspector ??= new Inspector(ComObject.GetInspector, Application);
        public bool IsForwarded => false;
        public bool IsReplied => false;

        public bool IsUnread
        {
            get => ComObject.UnRead;
            set => ComObject.UnRead = value;
        }

        public DateTime LastModificationTime => ComObject.LastModificationTime;

        public OlRemoteStatus MarkForDownload
        {
            get => (OlRemoteStatus) ComObject.MarkForDownload;
            // The enum is written back as its int value, the reverse of the cast in the getter.
            set => ComObject.MarkForDownload = (int) value;
        }

        public string Mileage
        {
            get => ComObject.Mileage;
            set => ComObject.Mileage = value;
        }

        public bool NoAging
        {
            get => ComObject.NoAging;
            set => ComObject.NoAging = value;
        }

        public bool ReminderSet
        {
            get => ComObject.ReminderSet;
            set => ComObject.ReminderSet = value;
        }

        public DateTime ReminderTime
        {
            get => ComObject.ReminderTime;
            set => ComObject.ReminderTime = value;
        }

        public bool Saved => ComObject.Saved;

        public string SentTag
        {
            // The first read fetches the user property and caches it; a missing property gives
            // null, which is not cached as a result.
            get => _sentTag ??= GetUserPropertyStringValue(UserPropertyNameSentTag);
            set
            {
                // The cache is cleared first so the next get rereads the stored value instead of
                // returning the old one.
                _sentTag = null;
                if (value != null)
                {
                    SetUserPropertyStringValue(UserPropertyNameSentTag, value);
                }
                else
                {
                    // Null deletes the property instead of storing null; if it was never defined,
                    // the null-conditional call does nothing.
                    GetUserProperty(UserPropertyNameSentTag)?.Delete();
                }
            }
        }

        public int Size => ComObject.Size;

        public string Subject
        {
            get => ComObject.Subject;
            set => ComObject.Subject = value;
        }

        public IUserProperties UserProperties => _userProperties ??= new UserProperties(ComObject.UserProperties, Application);

        /// <summary>
        /// An existing property of that name is reused and only its Value is replaced, so the
        /// requested type is applied only when the property is created.
        /// </summary>
        private void SetUserPropertyValue(string propertyName, object value, OlUserPropertyType olUserPropertyType, Outlook.Enums.MessageHeaderFormat messageHeaderFormat)
        {
            var result = GetUserProperty(propertyName);
            if (result == null)
            {
                result = UserProperties.Add(propertyName, olUserPropertyType, false, (int) messageHeaderFormat);
            }
            result.Value = value;
        }

        public void Close()
        {
            ComObject.Close();
        }

        public bool Delete()
        {
            try
            {
                ComObject.Delete();
            }
            catch (COMException exception)
            {
                Log.Exception(exception);
                // Only this HResult reaches the caller; any other COM error is logged and reported
                // as false, while non-COM exceptions are not caught.
                if (exception.HResult == -2147352567)
                {
                    throw;
                }

                return false;
            }
            return true;
        }

        public bool Display(bool modalWindow = false)
        {
            try
            {
                // if this is a modal window (like in a "Choose"-Dialog, we need to show it directly)
                // Opening up an inspector window would never show-up and wait for user-interaction.
                // the other bad thing about that is if we create up to 100 messages in a dialog, than this would mean we would open up 100 inspector windows
                // which would need to be closed manually one by one, which is definitively NO FUN
                if (modalWindow)
                {
                    ComObject.Display(true);
                }
                else
                {
                    // The inspector is obtained before Display and activated after it, and the
                    // cached wrapper is released in Dispose.
                    var inspector = GetInspector;
                    ComObject.Display(false);
                    inspector.Activate();
                }
            }
            catch (COMException exception)
            {
                Log.Exception(exception);
                // Same rule as in Delete: this HResult is rethrown after logging, other COM errors
                // return false.
                if (exception.HResult == -2147352567)
                {
                    throw;
                }

                return false;
            }
            return true;
        }

        public override void Dispose()
        {
            // The guard makes repeated Dispose calls a no-op; the children are disposed and
            // cleared before base.Dispose runs.
            if (IsDisposed) return;
            _attachments?.Dispose();
            _inspector?.Dispose();
            _userProperties?.Dispose();

            _attachments = null;
            _inspector = null;
            _userProperties = null;

            base.Dispose();
        }

        /// <summary>
        /// A null result means the property is not defined, which IsUserPropertyDefined and the
        /// typed getters rely on.
        /// </summary>
        public IUserProperty GetUserProperty(string propertyName) => UserProperties[propertyName];

        /// <summary>
        /// These casts from object return null for a missing property but throw
        /// InvalidCastException if the stored value has another type, for example an integer
        /// property read with the boolean getter.
        /// </summary>
        public bool? GetUserPropertyBooleanValue(string propertyName) => (bool?) GetUserProperty(propertyName)?.Value;
        public int? GetUserPropertyIntegerValue(string propertyName) => (int?) GetUserProperty(propertyName)?.Value;
        public string GetUserPropertyStringValue(string propertyName) => (string) GetUserProperty(propertyName)?.Value;
        public bool IsUserPropertyDefined(string propertyName) => GetUserProperty(propertyName) != null;

        public byte[] ReadAllBytes()
        {
            // SaveAs is passed as a method group, so FileIoHelper supplies the path it is called
            // with.
            return FileIoHelper.GetBytesFromFile(SaveAs);
        }

        public bool Save(bool handleError = true)
        {
            try
            {
                ComObject.Save();
                return true;
            }
            catch (COMException exception)
            {
                // With handleError false the original exception is rethrown unlogged; unlike
                // Delete and Display, no HResult is singled out here.
                if (!handleError) throw;
                Log.Exception(exception);
                return false;
            }
        }

        public void SaveAs(string path)
        {
            ComObject.SaveAs(path);
        }

        /// <summary>
        /// All three setters pass the same header format and differ only in the property type used
        /// when creating the property.
        /// </summary>
        public void SetUserPropertyBooleanValue(string propertyName, bool value) => SetUserPropertyValue(propertyName, value, OlUserPropertyType.OlYesNo, Outlook.Enums.MessageHeaderFormat.FormatYesNoYesNo);
        public void SetUserPropertyIntegerValue(string propertyName, int value) => SetUserPropertyValue(propertyName, value, OlUserPropertyType.OlInteger, Outlook.Enums.MessageHeaderFormat.FormatYesNoYesNo);
        public void SetUserPropertyStringValue(string propertyName, string value) => SetUserPropertyValue(propertyName, value, OlUserPropertyType.OlText, Outlook.Enums.MessageHeaderFormat.FormatYesNoYesNo);
    }
}
