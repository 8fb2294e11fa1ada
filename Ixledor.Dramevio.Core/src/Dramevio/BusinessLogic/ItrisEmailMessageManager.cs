/*
 * Builds and queues outgoing email as files on disk. A group gets a temporary folder whose name
 * starts with a priority digit, and the group's shared attachments are copied into it. Each
 * message is then written as a numbered JSON file, with copies of its own attachments and of any
 * inline images pulled out of its HTML body. Finally the whole folder is moved into the Outlook
 * outgoing folder. The order is CreateEmailMessageGroup, then one or more AddOutlookOutgoingJson
 * calls, then SaveOutlookOutgoingJson(group); the one-call SaveOutlookOutgoingJson(source,
 * attachments) runs these steps in that order.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Common.Lib.Infrastructure.Web;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.Email;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Comments;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class DramevioEmailMessageManager
    {
        /// <summary>
        /// Supplies TempFolderPath, where groups are built, and OutlookOutgoingFolderPath, where
        /// finished groups are moved.
        /// </summary>
        private readonly IApplicationDataManager _applicationDataManager;
        /// <summary>
        /// Supplies the Email settings that decide a group's AttachToRecord and AllowBodyInComment
        /// flags.
        /// </summary>
        private readonly IGlobalSettingManager _globalSettingManager;
        private readonly IUserSettingManager _userSettingManager;

        public DramevioEmailMessageManager(IApplicationDataManager applicationDataManager, IGlobalSettingManager globalSettingManager, IUserSettingManager userSettingManager)
        {
            _applicationDataManager = applicationDataManager;
            _globalSettingManager = globalSettingManager;
            _userSettingManager = userSettingManager;
        }

        /// <summary>
        /// Maps priority to the digit that starts a group folder name. A smaller digit means more
        /// urgent, so ordinal name sorting lists High (1) before Normal (2) before Low (3). Any
        /// other enum value throws.
        /// </summary>
        private int GetAscendingPriority(Priority ixledorPriority)
        {
            switch (ixledorPriority)
            {
                case Priority.Low:
                    return 3;

                case Priority.Normal:
                    return 2;

                case Priority.High:
                    return 1;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// True only when the global setting is on and the recipient count does not exceed the
        /// threshold. For example, with a threshold of 20, a group of 25 recipients is not attached
        /// to the record.
        /// </summary>
        private bool GetAttachSentReceivedEmails(int totalEmailRecipients)
        {
            var threshold = _globalSettingManager.Email.AttachSentReceivedEmailsThreshold;

            return _globalSettingManager.Email.AttachSentReceivedEmails && totalEmailRecipients <= threshold;
        }

        /// <summary>
        /// Needs three things to be true: auto email comments are enabled, the comment option is
        /// InlineWithRecipients, and the recipient count is within the same threshold used by
        /// GetAttachSentReceivedEmails.
        /// </summary>
        private bool GetAllowBodyInComment(int totalEmailRecipients)
        {
            var threshold = _globalSettingManager.Email.AttachSentReceivedEmailsThreshold;

            return _globalSettingManager.Email.IsAutoEmailCommentEnabled == true &&
                         _globalSettingManager.Email.AutoEmailCommentOption == EmailCommentOption.InlineWithRecipients &&
                         totalEmailRecipients <= threshold;
        }

        /// <summary>
        /// The folder name joins three parts: the priority digit, the current time in whole minutes
        /// encoded by ToBase36(6), and a random 4-character token. Two groups made in the same
        /// minute with the same priority are told apart only by the token.
        /// </summary>
        private string GetGroupOutgoingTempFolder(Priority ixledorPriority)
        {
            var stamp = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute);
            var token = FileIoHelper.GetRandomFolderName(4);
            var folderName = $"{GetAscendingPriority(ixledorPriority)}{stamp.ToBase36(6)}{token}";

            return Path.Combine(_applicationDataManager.TempFolderPath, folderName);
        }

        /// <summary>
        /// Derives priority from message count. 0 to 5 messages give High, 6 to 10 give Normal, and
        /// 11 or more give Low; for example, 8 messages give Normal.
        /// </summary>
        private Priority GetIxledorPriority(int emailsCount)
        {
            Priority result;

            if (emailsCount <= 5)
            {
                result = Priority.High;
            }
            else if (emailsCount <= 10)
            {
                result = Priority.Normal;
            }
            else
            {
                result = Priority.Low;
            }

            return result;
        }

        /// <summary>
        /// Copies the attachment into a new random subfolder, so two attachments with the same
        /// display name do not collide. The stored path is made relative to the group folder by
        /// removing its prefix and the separator. For example, "...\\1abc\\Att\\k3f9\\a.pdf"
        /// becomes "Att\\k3f9\\a.pdf".
        /// </summary>
        private void PrepareAttachment(IList<EmailAttachment> attachments, string groupOutgoingTempFolder, string folderPath, IEmailFileAttachment fileAttachment)
        {
            var token = FileIoHelper.GetRandomFolderName(4);

            folderPath = Path.Combine(folderPath, token);
            Directory.CreateDirectory(folderPath);

            // GetFileName removes any directory part of the display name, so the copy always lands
            // inside the new subfolder.
            var savePath = Path.Combine(folderPath, Path.GetFileName(fileAttachment.DisplayFileName));
            File.Copy(fileAttachment.FilePath, savePath);
            savePath = savePath.Substring(groupOutgoingTempFolder.Length + 1);

            attachments.Add(new EmailAttachment
            {
                FilePath = savePath,
                IsSourceFileDeletedAfterProcess = fileAttachment.DeleteAfterProcess,
                OriginalFilePath = fileAttachment.OriginalFilePath
            });
        }

        /// <summary>
        /// Skips images whose content id is already in the list. An image shared by several message
        /// bodies is therefore written and listed only once per group.
        /// </summary>
        private void PrepareCidAttachment(IList<EmailAttachment> attachments, string groupOutgoingTempFolder, string folderPath, string contentIdFileName, byte[] bytes)
        {
            if (attachments.Any(a => a.ContentId == contentIdFileName))
            {
                return;
            }

            var savePath = Path.Combine(folderPath, contentIdFileName);
            File.WriteAllBytes(savePath, bytes);
            savePath = savePath.Substring(groupOutgoingTempFolder.Length + 1);

            attachments.Add(new EmailAttachment
            {
                ContentId = contentIdFileName,
                FilePath = savePath
            });
        }

        /// <summary>
        /// Creates the group folder and its "Att" subfolder, and copies the common attachments in
        /// once. Every message later references these same copies, so each message does not get its
        /// own copy. A null or empty attachment list gives an empty common list.
        /// </summary>
        public DramevioEmailMessageGroup CreateEmailMessageGroup(Priority ixledorPriority, IList<IEmailFileAttachment> commonFileAttachments, int totalEmailRecipients)
        {
            var groupOutgoingTempFolder = GetGroupOutgoingTempFolder(ixledorPriority);
            var groupAttachmentsTempFolder = Path.Combine(groupOutgoingTempFolder, "Att");
            Directory.CreateDirectory(groupAttachmentsTempFolder);

            var commonEmailDataAttachments = new List<EmailAttachment>();
            if (commonFileAttachments != null && commonFileAttachments.Any())
            {
                foreach (var fileAttachment in commonFileAttachments)
                {
                    PrepareAttachment(commonEmailDataAttachments, groupOutgoingTempFolder, groupAttachmentsTempFolder, fileAttachment);
                }
            }

            return new DramevioEmailMessageGroup
            {
                AllowBodyInComment = GetAllowBodyInComment(totalEmailRecipients),
                AttachToRecord = GetAttachSentReceivedEmails(totalEmailRecipients),
                CommonEmailDataAttachments = commonEmailDataAttachments,
                GroupAttachmentsTempFolder = groupAttachmentsTempFolder,
                GroupOutgoingTempFolder = groupOutgoingTempFolder,
                IxledorPriority = ixledorPriority
            };
        }

        /// <summary>
        /// Offset carries numbering across calls. If the first call has 3 messages, it writes
        /// 0000000.json to 0000002.json and sets Offset to 3, so the next call starts at
        /// 0000003.json.
        /// </summary>
        public void AddOutlookOutgoingJson(DramevioEmailMessageGroup emailMessageGroup, IList<DramevioEmailMessage> source, bool needToConvertBase64EmbedImages)
        {
            var commonEmailDataAttachments = emailMessageGroup.CommonEmailDataAttachments;
            var groupAttachmentsTempFolder = emailMessageGroup.GroupAttachmentsTempFolder;
            var groupOutgoingTempFolder = emailMessageGroup.GroupOutgoingTempFolder;

            for (var i = 0; i < source.Count; i++)
            {
                var dramevioEmailMessage = source[i];
                var offsetIndex = i + emailMessageGroup.Offset;

                var emailMessage = new EmailMessage(dramevioEmailMessage)
                {
                    AllowBodyInComment = emailMessageGroup.AllowBodyInComment,
                    AttachToRecord = emailMessageGroup.AttachToRecord
                };

                // This runs before the common attachments are added. GetHtmlEmailBodyWithCidImages
                // appends new CID images to the same CommonEmailDataAttachments list, so this
                // message and every later one carry them.
                if (needToConvertBase64EmbedImages)
                {
                    emailMessage.Body = GetHtmlEmailBodyWithCidImages(emailMessageGroup, emailMessage.Body);
                }

                if (commonEmailDataAttachments.Any())
                {
                    emailMessage.Attachments.AddRange(commonEmailDataAttachments);
                }

                if (dramevioEmailMessage.SpecificAttachments?.Count > 0)
                {
                    // The per-message folder is named by the offset index in three hex digits; for
                    // example, index 10 gives "00A".
                    var specificAttachmentsTempFolder = Path.Combine(groupAttachmentsTempFolder, offsetIndex.ToString("X3"));
                    Directory.CreateDirectory(specificAttachmentsTempFolder);

                    foreach (var fileAttachment in dramevioEmailMessage.SpecificAttachments)
                    {
                        PrepareAttachment(emailMessage.Attachments, groupOutgoingTempFolder, specificAttachmentsTempFolder, fileAttachment);
                    }
                }

                var trueFilePath = Path.Combine(emailMessageGroup.GroupOutgoingTempFolder, $"{offsetIndex:D7}.json");
                JsonConvertHelper.SerialiseAndSaveToFile(emailMessage, trueFilePath);
            }

            emailMessageGroup.Offset += source.Count;
        }

        /// <summary>
        /// Returns null for a blank body. Otherwise it applies the default font, inline styles and
        /// list wrapping, and replaces base64 images with CID references. The group's CidItems are
        /// passed in for that conversion. Each returned image is saved under Att\\CID and added to
        /// the group's common attachments.
        /// </summary>
        public string GetHtmlEmailBodyWithCidImages(DramevioEmailMessageGroup emailMessageGroup, string htmlBody)
        {
            if (string.IsNullOrWhiteSpace(htmlBody))
            {
                return null;
            }

            var htmlDocumentManager = new Ixledor.Common.Html.Lib.HtmlDocumentManager(WebCssStyle.GetHtmlWithDefaultFont(htmlBody));
            htmlDocumentManager.ApplyInlineStyle(WebCssStyle.DefaultInlineStyles);
            htmlDocumentManager.WrapListIntoDiv();

            var cidItems = htmlDocumentManager.ConvertBase64EmbedImagesToCidImages(emailMessageGroup.CidItems);
            if (cidItems.Any())
            {
                var cidFolderPath = Path.Combine(emailMessageGroup.GroupAttachmentsTempFolder, "CID");

                if (!Directory.Exists(cidFolderPath))
                {
                    Directory.CreateDirectory(cidFolderPath);
                }

                foreach (var cidItem in cidItems)
                {
                    PrepareCidAttachment(emailMessageGroup.CommonEmailDataAttachments, emailMessageGroup.GroupOutgoingTempFolder, cidFolderPath, cidItem.Key, cidItem.Value);
                }
            }

            return htmlDocumentManager.OuterHtml;
        }

        /// <summary>
        /// Moves the whole group folder, keeping its name, into the Outlook outgoing folder. Call
        /// this only after all messages have been added, because the temporary folder is moved
        /// away.
        /// </summary>
        public void SaveOutlookOutgoingJson(DramevioEmailMessageGroup emailMessageGroup)
        {
            var groupOutgoingTempFolder = emailMessageGroup.GroupOutgoingTempFolder;
            var di = new DirectoryInfo(groupOutgoingTempFolder);
            var outgoingFolder = Path.Combine(_applicationDataManager.OutlookOutgoingFolderPath, di.Name);
            FileIoHelper.MoveDirectory(groupOutgoingTempFolder, outgoingFolder, true);
        }

        /// <summary>
        /// Treats the message count as the recipient count, so it sets both the priority and the
        /// threshold checks. Base64 images are always converted on this path.
        /// </summary>
        public void SaveOutlookOutgoingJson(IList<DramevioEmailMessage> source, IList<IEmailFileAttachment> commonFileAttachments)
        {
            var totalEmailRecipients = source.Count;
            var ixledorPriority = GetIxledorPriority(totalEmailRecipients);
            var emailMessageGroup = CreateEmailMessageGroup(ixledorPriority, commonFileAttachments, totalEmailRecipients);

            AddOutlookOutgoingJson(emailMessageGroup, source, true);
            SaveOutlookOutgoingJson(emailMessageGroup);
        }
    }
}
