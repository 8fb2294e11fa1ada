/*
 * Wraps the mediator service resolved from the IoC container with one method per kind of
 * application message. Each method builds the matching message object and sends it under the given
 * sender. Opening, refreshing and deleting records go through the two private SendRecordAction
 * overloads, which build a CommonRecordActionMessage. The bool results of those calls and of Send
 * come straight from the mediator. Register and Unregister pass handler subscriptions through
 * unchanged, so senders and subscribers use the same mediator this instance holds.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;


namespace Ixledor.Dramevio.Mediator
{
    public class DramevioMediatorMessageService : IDramevioMediatorMessageService
    {
        private readonly IMediatorMessageService _mediatorService;

        /// <summary>
        /// Resolved once per instance, so IMediatorMessageService must be registered in the
        /// container before this class is built, and every method then uses that object.
        /// </summary>
        public DramevioMediatorMessageService()
        {
            _mediatorService = IoC.Resolve<IMediatorMessageService>();
        }

        public void ActivateSearchList(object sender)
        {
            var message = new SearchOperationMediatorMessage(SearchOperationType.List) { Mode = SearchOperationAction.Activate }; 
            _mediatorService.Send(sender, message);
        }

        public void ActivateNewSearch(object sender, DramevioSearchArea searchArea)
        {
            var message = new SearchOperationMediatorMessage(SearchOperationType.SearchCreation) { Mode = SearchOperationAction.Activate, SearchArea = searchArea };
            _mediatorService.Send(sender, message); 
        }

        /// <summary>
        /// Being async void, the caller cannot await the send or observe its exceptions; control
        /// returns to the caller at the first await.
        /// </summary>
        public async void SendMainLoadingMessage(object sender, string message)
        {
            var mediatorMessage = new MainLoadingMessage(message); 
            await _mediatorService.SendAsync(sender, mediatorMessage);
        }
        
        public void AddNewMainRecordAction(object sender, DramevioTableId tableId, IPerson person, ICompany company, ICompanyContact contact, IJob job, IPlacement placement, IApplicantInbox applicantInbox, NewRecordSubType subType = NewRecordSubType.Standard, CommonNewRecordSupplementaryData options = null)
        {       
            // Packs all the given records and options into one CreateNewRecordMessage; subType
            // defaults to Standard and options to null.
            _mediatorService.Send(sender, new CreateNewRecordMessage(tableId) { Person = person, CompanyContact = contact, Company = company, Job = job, Placement = placement, ApplicantInbox = applicantInbox, SubType = subType, SupplementaryData = options});
        }

        public void SendRecordActionMessage(object sender, DramevioTableId tableId, ICommonBusinessObject newRecord, DramevioTableId sourceTableId, int sourceRecordId, RecordActionMessageType actionType)
        {
            // Parent table and record are left at the message defaults here; the longer overload
            // below sets them and the optional additional data.
            var message = new RecordActionMessage(actionType, tableId, newRecord) { SourceRecordId = sourceRecordId, SourceTableId = sourceTableId };
            _mediatorService.Send(sender, message);

        }
        

        public void SendRecordActionMessage(object sender, DramevioTableId tableId, ICommonBusinessObject newRecord, DramevioTableId sourceTableId, int sourceRecordId, DramevioTableId parentTableId, int parentRecordId, RecordActionMessageType actionType, object additionalData = null)
        {
            var message = new RecordActionMessage(actionType, tableId, newRecord) { SourceRecordId = sourceRecordId, SourceTableId = sourceTableId, ParentRecordId = parentRecordId, ParentTableId = parentTableId, AdditionalData = additionalData};
            _mediatorService.Send(sender, message);
        }

        public void SendNewDramevioNotificationMessage(object sender, INotification notification)
        {
            _mediatorService.Send(sender, new DramevioNotificationMessage(notification));
        }


        public void SendDramevioUpdateRequest(object sender, DramevioCommonUpdateMessage message)
        {
            _mediatorService.Send(sender, message);
        }

        public void SendApplicationCommand(object sender, ApplicationCommandMessage message)
        {
            _mediatorService.Send(sender, message);
        }
   

        public void SendRecordNotification(object sender, DramevioTableId tableId, int recordId, RecordNotificationType notificationType, ICommonBusinessObject record)
        {
            var message = new RecordNotificationMessage(tableId, recordId, notificationType, record);
            _mediatorService.Send(sender, message);
        }

        public void SendApplicationStartupMessage(object sender, string message)
        {
            var mediatorMessage = new ApplicationStartupMediatorMessage(message, false);
            _mediatorService.Send(sender, mediatorMessage);
        }
        
        public bool Send<T>(object sender, T message) where T : BaseMediatorMessage
        {   
            return _mediatorService.Send(sender, message);
        }

        public void Register<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage
        {
            _mediatorService.Register(obj, handler);
        }

        public void Unregister<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage
        {
            _mediatorService.Unregister(obj, handler);
        }


        public void LogRunTime(object sender, int areaId, DateTime startTime, DateTime endTime)
        {
            var message = new RunTimeLoggerMediatorMessage(areaId, startTime, endTime);
            // Goes through this class's own Send, so it reaches the same mediator, and the bool
            // result is dropped.
            Send(sender, message);
        }

        public void ShowApplicationModal(object sender, object modalViewModel, bool isPopupsMinimised = true)
        {
            var message = new ApplicationMediatorMessage(ApplicationMediatorMessageType.ShowModalDialog) { IsPopUpsMinimised = isPopupsMinimised, ModalObject = modalViewModel };
            Send(this, message);
        }

        public void HideApplicationModal(object sender)
        {
            // Hiding sends the same ShowModalDialog message with a null ModalObject and
            // IsPopUpsMinimised false, so the null modal object is what marks a hide.
            ShowApplicationModal(sender,null,false);
        }

        public void ActivateSideBar(object sender, CommonDramevioMessage command)
        {
            // Activation carries the caller's command with true. Deactivation always sends
            // SideBarState with false.
            var message = new GenericNotificationMessage<CommonDramevioMessage>(command, true);
            _mediatorService.Send(sender, message);
        }

        public void DeactivateSideBar(object sender)
        {
            var message = new GenericNotificationMessage<CommonDramevioMessage>(CommonDramevioMessage.SideBarState, false);
            _mediatorService.Send(sender, message);
        }

        public void ShowNotificationMessage(object sender, NotificationMessage message)
        {
            _mediatorService.Send(sender, message);
        }

        public void ShowApplicationNotificationMessage(object sender, string customMessage = null, ActionNotificationType notificationType = ActionNotificationType.Success, ActionNotificationMessageId notificationMessageId = ActionNotificationMessageId.Custom)
        {
            // With no arguments this sends a Success notification with the Custom message id and a
            // null custom text.
            var message = new ActionNotificationMediatorMessage(notificationType, notificationMessageId) { CustomMessage = customMessage};
            Send(sender, message);
        }

        public void OpenDiary(object sender)
        {
            var message = new GenericNotificationMessage<CommonDramevioMessage>(CommonDramevioMessage.OpenDiary, true);
            _mediatorService.Send(sender, message);
        }

        public bool OpenRecord(object sender, DramevioTableId tableId, int recordId, DramevioMainRecordSection? section = null, bool makeCurrent = true, bool reloadIfOpen = false)
        {
            // Opening without a sub-record passes 0 for both the sub-table and the sub-record id,
            // and does not refresh a sub-record.
            return SendRecordAction(sender, tableId, recordId, RecordActionMessageType.Open, 0, 0, section, false, makeCurrent, reloadIfOpen);
        }

        public bool OpenRecord(object sender, DramevioTableId tableId, int recordId, DramevioTableId subTableId, int subRecordId, DramevioMainRecordSection? section = null, bool refreshSubRecord = false, bool makeCurrent = true, bool reloadIfOpen = false) 
        {
            return SendRecordAction(sender, tableId, recordId, RecordActionMessageType.Open, subTableId, subRecordId, section, refreshSubRecord, makeCurrent, reloadIfOpen);
        }



        public void OpenSmsMessageView(object sender, string phoneNumber, int? smsMessageId, int? smsMessageRecordLinkId, RecordActionMessageType action)
        {
            // Missing ids become 0, and the send result is discarded. makeCurrent and reloadIfOpen
            // keep their defaults of true and false.
            SendRecordAction(sender, DramevioTableId.SmsMessages, smsMessageId ?? 0, action, DramevioTableId.SmsMessageLinks, smsMessageRecordLinkId ?? 0, null);
        }

        public bool RefreshRecord(object sender, DramevioTableId tableId, int recordId)
        {
            // The four-argument overload sets SubTableId to None and SubRecordId to null rather
            // than 0, and leaves section and flags at the message defaults.
            return SendRecordAction(sender, tableId, recordId, RecordActionMessageType.RefreshRecord);
        }

        public bool RefreshRecordData(object sender, DramevioTableId tableId, int recordId)
        {
            return SendRecordAction(sender, tableId, recordId, RecordActionMessageType.RefreshRecordData);
        }
        
        public bool DeleteRecord(object sender, DramevioTableId tableId, int recordId)
        {
            return SendRecordAction(sender, tableId, recordId, RecordActionMessageType.Delete);
        }

        public void LockApplication(object sender)
        {

            // The object initialiser runs after the constructor, so LockScreen replaces the None
            // passed in and is the value sent.
            _mediatorService.Send(sender, new ApplicationLockMessage(Ixledor.Common.Lib.Enums.Mediator.LockArea.None, null) {LockArea = LockArea.LockScreen});
        }

        public void AddDebugMessage(object sender, object data)
        {
            var message = new DebugMediatorMessage(){ Data = data };
            _mediatorService.Send(sender, message);
        }

        private bool SendRecordAction(object sender, DramevioTableId tableId, int recordId, RecordActionMessageType actionType)
        {
            // The values given to the constructor are assigned again in the initialiser;
            // SubRecordId is null here, unlike the 0 used by OpenRecord.
            return _mediatorService.Send(sender, new CommonRecordActionMessage<DramevioTableId>(tableId, recordId, actionType) { TableId =  tableId, RecordId = recordId, SubTableId = DramevioTableId.None, SubRecordId = null});
        }

        private bool SendRecordAction(object sender, DramevioTableId tableId, int recordId, RecordActionMessageType actionType, DramevioTableId subTableId, int subRecordId, DramevioMainRecordSection? section, bool refreshSubRecord = false, bool makeCurrent = true, bool reloadIfOpen = false)
        {
            // The section is cast to int?, so a null section stays null in the message.
            return _mediatorService.Send(sender, new CommonRecordActionMessage<DramevioTableId>(tableId, recordId, actionType, subTableId, subRecordId){ TableId = tableId, RecordId = recordId, SubTableId = subTableId, SubRecordId = subRecordId, Section = (int?)section, RefreshSubRecord = refreshSubRecord, MakeCurrent = makeCurrent, ReloadRecordIfOpen = reloadIfOpen});
        }




    }
}
