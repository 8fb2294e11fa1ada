/*
 * Commits a cached person submission to the database in stages and keeps a JSON file at FilePath
 * in step with that progress. Save takes the log from the caller or reads it from the file. It
 * then runs reminders, record source, posting history, recipients, documents and document file
 * updates in that order, and returns false at the first stage that fails. After each item commits,
 * UpdateCache rewrites the log to the file, so the file shows how far the save got. The file is
 * deleted only when every stage succeeds.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Works on one submission cache log held in SubmissionCacheLog, which every stage reads and
    /// updates and UpdateCache writes back to FilePath.
    /// </summary>
    public class PersonSubmissionDataSaveManager : DocumentCacheSaveManager, IPersonSubmissionDataSaveManager
    {
        public PersonSubmissionDataSaveManager(IBaseRecordSaveCacheObject cacheObject, string filePath)
           : base(cacheObject, filePath)
        {
        }

        private IReminderManager _reminderManager;
        /// <summary>
        /// The manager is resolved from the container on first use and reused for the rest of this
        /// instance's life.
        /// </summary>
        private IReminderManager ReminderManager =>
            _reminderManager ?? (_reminderManager = IoC.Resolve<IReminderManager>());

        private IRecordLinkManager _recordLinkManager;
        private IRecordLinkManager RecordLinkManager =>
            _recordLinkManager ?? (_recordLinkManager = IoC.Resolve<IRecordLinkManager>());

        /// <summary>
        /// Set either by LoadCache or by the argument to Save, and shared by all save stages. Once
        /// a save has started it must not be null, or UpdateCache throws.
        /// </summary>
        private BusinessObjects.PersonSubmissionCacheLog SubmissionCacheLog { get; set; }
        /// <summary>
        /// Holds the id of the first reminder handled by SaveReminder, while AfterReminderId holds
        /// the id of the last of any later ones. A deleted reminder sets its slot to null.
        /// </summary>
        public int? ReminderId { get; private set; }
        public int? AfterReminderId { get; private set; }

        /// <summary>
        /// Returns false when a stage reports failure, and the file is then left in place.
        /// Exceptions from loading or writing the cache are not caught here and reach the caller.
        /// </summary>
        public bool Save(IPersonSubmissionCacheLog submissionCacheLog = null)
        {
            if (submissionCacheLog == null)
            {
                // With no argument, the log comes from the JSON file, which also registers it with
                // the base class as the document cache object.
                LoadCache();
            }
            else
            {
                // An argument that is not a BusinessObjects.PersonSubmissionCacheLog becomes null
                // here, and the UpdateCache call below then throws.
                SubmissionCacheLog = submissionCacheLog as BusinessObjects.PersonSubmissionCacheLog;
            }

            // Writing the log at once makes sure the file matches the object being saved before
            // any database work starts.
            UpdateCache();

            if (!SaveReminder())
            {
                return false;
            }

            if (!SaveRecordSource())
            {
                return false;
            }

            if (!SavePostingHistory())
            {
                return false;
            }

            if (!SaveRecipients())
            {
                return false;
            }

            // This runs after SavePostingHistory, so document record links that pointed at a
            // temporary posting history id already carry the committed id.
            if (!SaveDocuments(SubmissionCacheLog))
            {
                return false;
            }

            if (!SaveDocumentFileUpdates())
            {
                return false;
            }

            // Delete the json file.
            using (new TransactionScope(TransactionScopeOption.Suppress))
            {
                // This deletion runs outside any ambient transaction, like the cache writes, so it
                // is not tied to a surrounding database transaction.
                FileIoHelper.RobustDeleteFile(FilePath, 3, true, "*.json");
            }

            return true;
        }

        /// <summary>
        /// Has three outcomes: it updates an existing posting history, does nothing when there is
        /// no history object, or inserts a new one and carries its new id into the log.
        /// </summary>
        private bool SavePostingHistory()
        {
            var postingHistoryManager = IoC.Resolve<IPersonSubmissionPostingHistoryManager>();
            // For an existing history, NewPostingHistoryStatus is applied only when it has a
            // value, so the commit can also go ahead with the status left as it was.
            if (SubmissionCacheLog.ExistingPostingHistoryId > 0)
            {
                var ws = postingHistoryManager.CreateWorkSpaceForModification(SubmissionCacheLog.PersonSubmissionPostingHistory);
                if (SubmissionCacheLog.NewPostingHistoryStatus.HasValue)
                {
                    ws.Item.Status = SubmissionCacheLog.NewPostingHistoryStatus.Value;
                }
                return ws.Commit();
            }

            if(SubmissionCacheLog.PersonSubmissionPostingHistory == null)
            {
                return true;
            }

            // Insert the new item.
            try
            {
                var ws = postingHistoryManager.CreateWorkSpace(SubmissionCacheLog.PersonSubmissionPostingHistory);
                // The id is captured before the commit because the workspace item gets its
                // database id from the commit, and the old id is needed to find the links that
                // still use it.
                var tempId = SubmissionCacheLog.PersonSubmissionPostingHistory.Id;

                if(ws.Commit())
                {
                    // For example, a history cached with a temporary id of -1 that commits as 57
                    // has every document record link for that table with record id -1 changed to
                    // 57.
                    var newId = ws.Item.Id;

                    // Update the record links.
                    SubmissionCacheLog.UpdateDocumentRecordLinkRecordId(
                        Lib.Common.DramevioTableId.PersonSubmissionPostingHistory, 
                        tempId, 
                        newId);

                    SubmissionCacheLog.AssignPostingHistoryId(newId);
                    // Clearing the object, and then saving the log, means this insert branch is
                    // not reached again for the same log.
                    SubmissionCacheLog.PersonSubmissionPostingHistory = null;
                    UpdateCache();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                AddError(ex.Message);
                return false;
            }

            return true;
        }

        private bool UpdatePostingHistoryStatus(int historyId, Ixledor.Dramevio.Lib.Jobs.SubmissionPostingStatus status)
        {
            try
            {
                var postingHistoryManager = IoC.Resolve<IPersonSubmissionPostingHistoryManager>();
                var result = postingHistoryManager.UpdateStatus(new[] { historyId }, status, Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id);

                if(!result)
                {
                    return false;
                }

                SubmissionCacheLog.ExistingPostingHistoryId = null;
                SubmissionCacheLog.NewPostingHistoryStatus = null;
                UpdateCache();
            }
            catch (Exception ex)
            {
                AddError(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The steps run in a fixed order: create any new record source, clear the submission's
        /// source if asked, then link the new source. When both deletion and a new source are
        /// flagged, the submission ends with the new source.
        /// </summary>
        private bool SaveRecordSource()
        {
            // Save the current record source
            if (SubmissionCacheLog.RecordSource != null)
            {
                var ws = IoC.Resolve<IRecordSourceManager>().CreateWorkSpace(SubmissionCacheLog.RecordSource);
                try
                {
                    if (ws.Commit())
                    {
                        // The new id is written to the file before it is linked, so if the link
                        // step below throws, the file still holds the id.
                        SubmissionCacheLog.NewRecordSourceId = ws.Item.Id;
                        SubmissionCacheLog.UpdateRecordSourceAsCommitted();
                        UpdateCache();
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    AddError(ex.Message);
                    return false;
                }
            }
            // The reset flag is held in memory here and reaches the file at the next UpdateCache
            // call.
            if (SubmissionCacheLog.DeleteRecordSource)
            {
                IoC.Resolve<IPersonSubmissionManager>()
                   .UpdateSubmissionSource(SubmissionCacheLog.PersonSubmissionId, null, Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id);
                SubmissionCacheLog.DeleteRecordSource = false;
            }

            // NewRecordSourceId is cleared only after the link succeeds, so a failure leaves it
            // set in the log.
            if (SubmissionCacheLog.NewRecordSourceId > 0)
            {
                try
                {
                    IoC.Resolve<IPersonSubmissionManager>()
                       .UpdateSubmissionSource(SubmissionCacheLog.PersonSubmissionId, SubmissionCacheLog.NewRecordSourceId.Value, Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id);
                    SubmissionCacheLog.NewRecordSourceId = null;
                    UpdateCache();
                }
                catch (Exception ex)
                {
                    AddError(ex.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The loop always takes index 0 and ends only when Reminders becomes empty or null, so
        /// each pass depends on UpdateReminderAsCommitted taking that entry out of the list.
        /// </summary>
        private bool SaveReminder()
        {
            var i = 0;

            if (SubmissionCacheLog.Reminders?.Count > 0)
            {
                while (SubmissionCacheLog.Reminders?.Count > 0)
                {
                    i++;
                    var reminder = SubmissionCacheLog.Reminders[0];
                    var originalId = reminder.Id;

                    // A reminder without its own record or table is attached to the submission's
                    // master record and source table.
                    if (reminder.RecordId <= 0)
                    {
                        reminder.RecordId = SubmissionCacheLog.MasterRecordId;
                    }

                    if (reminder.TableId == Lib.Common.DramevioTableId.None)
                    {
                        reminder.TableId = SubmissionCacheLog.SourceTableId;
                    }

                    try
                    {
                        if (reminder.RecordStatus == RecordStatus.Deleted)
                        {
                            ReminderManager.DeleteItemById(reminder.Id);

                            // The counter i is 1 only on the first pass. For example, with two new
                            // reminders, ReminderId gets the first committed id and
                            // AfterReminderId gets the second.
                            if (i == 1)
                            {
                                ReminderId = null;
                            }
                            else
                            {
                                AfterReminderId = null;
                            }

                            SubmissionCacheLog.UpdateReminderAsCommitted(reminder.Id, reminder.Id);
                            SendReminderMediatorMessage(reminder, null);
                            UpdateCache();
                        }
                        else if (reminder.Id > 0)
                        {
                            // The last argument is true only when the reminder time is still in
                            // the future.
                            ReminderManager.UpdateDateTime(reminder.Id, reminder.ReminderDateTime, reminder.ReminderDateTime > DateTime.Now);
                            SubmissionCacheLog.UpdateReminderAsCommitted(reminder.Id, reminder.Id);
                            SendReminderMediatorMessage(reminder, null);
                            UpdateCache();
                        }
                        else
                        {
                            // A reminder with an id of zero or less is new. Its committed id is
                            // read back from ReminderManager.LastCommittedId, and the original id
                            // is used to find its entry in the log.
                            ReminderManager.AddNewReminder(reminder);

                            if (i == 1)
                            {
                                ReminderId = ReminderManager.LastCommittedId;
                            }
                            else
                            {
                                AfterReminderId = ReminderManager.LastCommittedId;
                            }

                            SubmissionCacheLog.UpdateReminderAsCommitted(originalId, ReminderManager.LastCommittedId);
                            SendReminderMediatorMessage(reminder, ReminderManager.LastCommittedId);
                            UpdateCache();
                        }

                        SubmissionCacheLog.UpdateReminderAsCommitted(reminder.Id, reminder.Id);
                    }
                    catch (Exception ex)
                    {
                        AddError(ex.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Announces a saved reminder through the mediator on a copy, so giving it the committed id
        /// does not change the cached reminder.
        /// </summary>
        private void SendReminderMediatorMessage(IReminder reminder, int? lastReminderId)
        {
            var clonedReminder = reminder.Clone(true);

            if (lastReminderId.HasValue)
            {
                clonedReminder.Id = lastReminderId.Value;
            }

            // The notification uses the reminder's details as its text and is set to be ignored
            // for toast display.
            var message = new NotificationMessage
            {
                Message = reminder.Details,
                MessageOption = null,
                NotificationType = NotificationMessageType.Line3,
                IsIgnoreForToast = true
            };

            message.Items.Add(clonedReminder);
            BusinessObjects.ArL.Mediator.Send(this, message);
        }

        /// <summary>
        /// Each recipient is a record link that is inserted, or deleted when it is marked Deleted.
        /// The loop stops with false at the first commit that fails or throws.
        /// </summary>
        private bool SaveRecipients()
        {
            if (SubmissionCacheLog.Recipients !=  null)
            {
                // Looping over a copied array lets UpdateRecipientAsCommitted change the
                // recipients collection while the loop runs.
                foreach (var recipient in SubmissionCacheLog.Recipients.ToArray())
                {
                    var ws = recipient.RecordStatus == RecordStatus.Deleted ? 
                        RecordLinkManager.CreateWorkSpaceForDelete(recipient) : 
                        RecordLinkManager.CreateWorkSpaceForInsert(recipient);

                    try
                    {
                        // The commit gives the cached recipient its database id, so it is
                        // matched by that id; the workspace item had a temporary one before.
                        if (ws.Commit())
                        {
                            SubmissionCacheLog.UpdateRecipientAsCommitted(recipient.Id, ws.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        AddError(ex.Message);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Loads the log from FilePath after the base class checks the path. The log is registered
        /// as the document cache object before the null check, and the check throws if the file
        /// gave no object.
        /// </summary>
        protected override void LoadCache()
        {
            base.CheckFilePathIsValid();
            SubmissionCacheLog = JsonConvertHelper.DeserialiseFromFile<BusinessObjects.PersonSubmissionCacheLog>(FilePath);
            SetDocumentCacheObject(SubmissionCacheLog);
            CheckSubmissionLogValid();
        }

        private void CheckSubmissionLogValid()
        {
            if (SubmissionCacheLog == null)
            {
                throw new Exception("The submission cached object returned null!");
            }
        }

        /// <summary>
        /// Saves the current state of the Submission Cache Log object to the json specified
        /// </summary>
        protected override void UpdateCache()
        {
            CheckSubmissionLogValid();
            // Suppressing the transaction keeps the file write out of any surrounding database
            // transaction.
            using (new TransactionScope(TransactionScopeOption.Suppress))
            {
                JsonConvertHelper.SerialiseAndSaveToFile(SubmissionCacheLog, FilePath, prettyPrint: false);
            }
        }
    }
}
