/*
 * Declares the application messaging contract. An enum lists application-level message kinds, and
 * an interface lets components post typed messages, open, refresh or delete records, raise
 * notifications, modals and side bar changes, and subscribe to message types. Every member takes
 * an object first: the sender, or the subscriber for Register and Unregister. Send, Register and
 * Unregister are generic over BaseMediatorMessage subtypes, while the other members cover fixed
 * cases, several with optional parameters.
 */
using System;

using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Enums;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using System.Diagnostics.CodeAnalysis;
using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;

namespace Ixledor.Dramevio.Mediator
{
    /// <summary>
    /// Seven kinds numbered 0 to 6; GetMainViewPosition is 0 and therefore the default.
    /// </summary>
    public enum ApplicationMediatorMessageType
    {
        GetMainViewPosition,
        RegisterWindow,
        UnregisterWindow,
        ShowModalDialog,
        ActivateApplication,
        ShowNewRecordModalDialog,
        MainRecordFeaturesUpdated
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IDramevioMediatorMessageService
    {
        void ActivateSearchList(object sender);

        void ActivateNewSearch(object sender, DramevioSearchArea searchArea);

        /// <summary>
        /// Called with only a sender, command falls back to CommonDramevioMessage.OpenSideBar.
        /// </summary>
        void ActivateSideBar(object sender, CommonDramevioMessage command = CommonDramevioMessage.OpenSideBar);

        void DeactivateSideBar(object sender);

        void ShowNotificationMessage(object sender, NotificationMessage message);

        /// <summary>
        /// Every parameter after sender is optional, so a call with just the sender gives a null
        /// customMessage, Success and the Custom id.
        /// </summary>
        void ShowApplicationNotificationMessage(object sender, String customMessage = null, ActionNotificationType notificationType = ActionNotificationType.Success, ActionNotificationMessageId notificationMessageId = ActionNotificationMessageId.Custom);

        void OpenDiary(object sender);

        /// <summary>
        /// OpenRecord(s, table, id) binds here, because the other overload also needs a sub-table
        /// and sub-record id. makeCurrent defaults to true and reloadIfOpen to false.
        /// </summary>
        bool OpenRecord(object sender, DramevioTableId tableId, Int32 recordId, DramevioMainRecordSection? section = null, Boolean makeCurrent = true, bool reloadIfOpen = false);

        /// <summary>
        /// Positional booleans line up differently from the first overload: refreshSubRecord comes
        /// right after section. OpenRecord(s, t, id, st, sid, null, true) therefore sets
        /// refreshSubRecord and leaves makeCurrent true and reloadIfOpen false.
        /// </summary>
        bool OpenRecord(object sender, DramevioTableId tableId, Int32 recordId, DramevioTableId subTableId, Int32 subRecordId, DramevioMainRecordSection? section = null, bool refreshSubRecord = false, Boolean makeCurrent = true, bool reloadIfOpen = false);

        void OpenSmsMessageView(object sender, string phoneNumber, int? smsMessageId, int? smsMessageRecordLinkId, Ixledor.Common.Lib.Enums.Mediator.RecordActionMessageType action);
        
        bool RefreshRecord(object sender, DramevioTableId tableId, Int32 recordId);

        bool RefreshRecordData(object sender, DramevioTableId tableId, Int32 recordId);

        bool DeleteRecord(object sender, DramevioTableId tableId, Int32 recordId);

        void LockApplication(object sender);

        void SendMainLoadingMessage(object sender, String message);

        /// <summary>
        /// Each record kind has its own parameter, and the signature does not mark which must be
        /// non-null for a given tableId. subType defaults to NewRecordSubType.None and options to
        /// null.
        /// </summary>
        void AddNewMainRecordAction(object sender, DramevioTableId tableId, IPerson person, Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICompany company, Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICompanyContact contact, IJob job, Ixledor.Dramevio.Interfaces.Placements.BusinessObjects.IPlacement placement,
            Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects.IApplicantInbox applicantInbox,
            NewRecordSubType subType = NewRecordSubType.None, CommonNewRecordSupplementaryData options = null);

        void SendRecordActionMessage(object sender, DramevioTableId tableId, ICommonBusinessObject newRecord, DramevioTableId sourceTableId, Int32 sourceRecordId, Ixledor.Common.Lib.Enums.Mediator.RecordActionMessageType actionType);

        /// <summary>
        /// Adds the parent table and record before actionType, plus an optional additionalData, so
        /// switching overloads moves actionType's position.
        /// </summary>
        void SendRecordActionMessage(object sender, DramevioTableId tableId, ICommonBusinessObject newRecord, DramevioTableId sourceTableId, Int32 sourceRecordId, DramevioTableId parentTableId, Int32 parentRecordId, Ixledor.Common.Lib.Enums.Mediator.RecordActionMessageType actionType, object additionalData = null);
        
        void SendNewDramevioNotificationMessage(object sender, Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects.INotification notification);

        void SendDramevioUpdateRequest(object sender, DramevioCommonUpdateMessage message);

        void SendApplicationCommand(object sender, ApplicationCommandMessage message);

        void SendRecordNotification(object sender, DramevioTableId tableId, int recordId, RecordNotificationType notificationType, ICommonBusinessObject record);

        void AddDebugMessage(object sender, object data);

        void SendApplicationStartupMessage(object sender, string message);

        /// <summary>
        /// T must be BaseMediatorMessage or a subtype, which is checked at compile time.
        /// </summary>
        bool Send<T>(object sender, T message) where T : BaseMediatorMessage;

        void Register<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage;

        /// <summary>
        /// Mirrors Register's object and handler parameters for the same T.
        /// </summary>
        void Unregister<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage;

        /// <summary>
        /// Takes start and end times rather than a duration, keyed by an int areaId.
        /// </summary>
        void LogRunTime(object sender, int areaId, DateTime startTime, DateTime endTime);

        /// <summary>
        /// isPopupsMinimised defaults to true; HideApplicationModal below takes only the sender and
        /// names no modal.
        /// </summary>
        void ShowApplicationModal(object sender, object modalViewModel, bool isPopupsMinimised = true);

        void HideApplicationModal(object sender);
    }
}
