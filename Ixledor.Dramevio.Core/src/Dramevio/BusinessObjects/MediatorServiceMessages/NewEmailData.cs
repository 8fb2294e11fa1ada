/*
 * Builds the data for one outgoing email: its message type, To, Cc and Bcc recipients,
 * attachments, the ids of the records it is linked to, and any further emails to send with it. The
 * static CreateNewEmailData factories take an applicant, contact, company, job or placement. Most
 * of them resolve ICommunicationManager from IoC, look up the first email address of the chosen
 * person or company, and write it back onto the passed item. Each factory then builds one
 * DramevioEmailRecipient and adds it as a To recipient through AddRecipient, which checks the
 * recipient before storing it.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects.Email;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Lib.Email;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
	public class NewEmailData
	{
		/// <summary>
		/// Chains to the parameterless constructor first, so Attachments and Recipients exist
		/// before MessageType is set. MessageType has a private setter, so this constructor is the
		/// only place outside the class that can choose it.
		/// </summary>
		public NewEmailData(DramevioEmailMessageType messageType) :
			this()
		{
			MessageType = messageType;
			RecipientRestrictionCount = 0;
		}

	    /// <summary>
	    /// After construction Attachments and Recipients are non-null. AdditionalEmailItems,
	    /// AdditionalDocumentLinks and SubmissionPostingHistoryIdList stay null until they are
	    /// assigned. MessageType keeps the enum default when this overload is used directly.
	    /// </summary>
	    public NewEmailData()
	    {
            Attachments = new List<IFileAttachment>();
		    Recipients = new EmailRecipients();
		    OptionalSubject = OptionalSubject;
		}

	    public WorkType? BusinessTermsWorkType { get; set; }

		/// <summary>
		/// Parent and Associated ids come in table/record pairs. The applicant and contact
		/// factories set only the Associated pair, the job and placement factories set both pairs
		/// to the same record, and the company factory sets neither.
		/// </summary>
		public int? ParentRecordId { get; set; }
		public DramevioTableId? ParentTableId { get; set; }
		public int? AssociatedRecordId { get; set; }
		public DramevioTableId? AssociatedTableId { get; set; }

		/// <summary>
		/// The setter is private, so callers add to this list in place, for example through
		/// AddAttachment.
		/// </summary>
		public IList<IFileAttachment> Attachments { get; private set; }

		public string Comment { get; set; }

		public string DisplayName { get; set; }
		public bool ForceDivided { get; set; }
		public DramevioEmailMessageType MessageType { get; private set; }
		public string OptionalSubject { get; set; }
		public int? OptionalTemplateDocumentId { get; set; }
        public List<int> SubmissionPostingHistoryIdList { get; set; } 
        /// <summary>
        /// The setter is public. Assigning null makes a later AddRecipient call throw a
        /// NullReferenceException when it reads the recipient lists.
        /// </summary>
        public EmailRecipients Recipients { get; set; }
        public string MarketingDataFilePath { get; set; }
        public int? CvMarketingEventId { get; set; }
	    public int RecipientRestrictionCount { get; set; }
	    public int RecipientActionCount { get; set; }
	    public List<TableRecordId> AdditionalDocumentLinks { get; set; }
        /// <summary>
        /// Stays null until the first AddAdditionalEmailItem call, so readers must handle null.
        /// </summary>
        public List<NewEmailData> AdditionalEmailItems { get; private set; }

	    /// <summary>
	    /// Creates the list on first use. Items are appended in call order, with no check for null
	    /// or duplicates.
	    /// </summary>
	    public void AddAdditionalEmailItem(NewEmailData newEmailData)
	    {
	        AdditionalEmailItems = AdditionalEmailItems ?? new List<NewEmailData>();
            AdditionalEmailItems.Add(newEmailData);
	    }

        /// <summary>
        /// Validates before storing. A Contact recipient with CompanyId null or 0 is rejected
        /// first. Any recipient whose TableId is not Unknown is then rejected if RecordId is null
        /// or 0. For example, an Applicant recipient with RecordId 0 throws ArgumentException,
        /// while an Unknown recipient with no ids passes both checks.
        /// </summary>
        public void AddRecipient(DramevioEmailRecipient recipient, EmailRecipientType emailRecipientType = EmailRecipientType.To)
        {
            if (recipient.TableId == DramevioTableId.Contact && (recipient.CompanyId == null || recipient.CompanyId == 0)
                )
            {
                throw new ArgumentException("Any Contact DramevioEmailRecipient must have a valid CompanyId");
            }
            if (recipient.TableId != DramevioTableId.Unknown && (recipient.RecordId == null || recipient.RecordId == 0))
            {
                throw new ArgumentException("Any DramevioEmailRecipient with TableId must have a valid RecordId");
            }
            IList<DramevioEmailRecipient> recipients;
            // Picks the target list from Recipients. Any enum value other than To, Cc or Bcc
            // throws ArgumentOutOfRangeException, and nothing is added.
            switch (emailRecipientType)
            {
                case EmailRecipientType.To:
                    recipients = Recipients.ToRecipients;
                    break;

                case EmailRecipientType.Cc:
                    recipients = Recipients.CcRecipients;
                    break;

                case EmailRecipientType.Bcc:
                    recipients = Recipients.BccRecipients;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("emailRecipientType");
            }
            recipients.Add(recipient);
        }

		public void AddAttachment(IFileAttachment attachment)
		{
			Attachments.Add(attachment);
		}

        #region Get Data Methods Applicant

        /// <summary>
        /// Mutates the passed applicant by overwriting item.DefaultEmail with the first stored
        /// email for item.Id. The recipient carries the applicant's name parts and Applicant table
        /// id. An applicant with Id 0 makes AddRecipient throw ArgumentException.
        /// </summary>
        public static NewEmailData CreateNewEmailData(IApplicant item)
        {
            const DramevioTableId tableId = DramevioTableId.Applicant;
            var commsManager = IoC.Resolve<ICommunicationManager>();
            // The null-conditional gives a null address when no email communication record exists,
            // and that null is still stored on the item.
            item.DefaultEmail = commsManager.SelectFirstOrDefault(DramevioTableId.Applicant, item.Id, CommunicationMethodRecordType.Email)?.Content;

            var recipient = new DramevioEmailRecipient
            {
                EmailAddress = item.DefaultEmail,
                RecipientTitle = item.Title,
                RecipientFirstName = item.FirstName,
                RecipientMiddleName = item.MiddleName,
                RecipientLastName = item.LastName,
                RecordId = item.Id,
                TableId = tableId,
            };
            // DisplayName is copied from the recipient after the recipient is built, so it is
            // whatever DramevioEmailRecipient reports for these name fields.
            var retVal = new NewEmailData(DramevioEmailMessageType.OutgoingApplicant)
            {
                DisplayName = recipient.DisplayName,
                AssociatedTableId = tableId,
                AssociatedRecordId = item.Id,
            };
            retVal.AddRecipient(recipient);
            return retVal;
        }

        #endregion

        #region Get Data Methods Contact
        /// <summary>
        /// Works like the applicant overload but also copies CompanyId onto the recipient. A
        /// contact whose CompanyId is null or 0 fails the Contact rule in AddRecipient and throws
        /// ArgumentException.
        /// </summary>
        public static NewEmailData CreateNewEmailData(ICompanyContact item)
        {
            const DramevioTableId tableId = DramevioTableId.Contact;
            var commsManager = IoC.Resolve<ICommunicationManager>();
            item.DefaultEmail = commsManager.SelectFirstOrDefault(DramevioTableId.Contact, item.Id, CommunicationMethodRecordType.Email)?.Content;

            var recipient = new DramevioEmailRecipient
            {
                CompanyId = item.CompanyId,
                EmailAddress = item.DefaultEmail,
                RecipientTitle = item.Title,
                RecipientFirstName = item.FirstName,
                RecipientMiddleName = item.MiddleName,
                RecipientLastName = item.LastName,
                RecordId = item.Id,
                TableId = tableId,
            };
            var retVal = new NewEmailData(DramevioEmailMessageType.OutgoingContact)
            {
                DisplayName = recipient.DisplayName,
                AssociatedTableId = tableId,
                AssociatedRecordId = item.Id,
            };
            retVal.AddRecipient(recipient);
            return retVal;
        }
        #endregion

        #region Get Data Methods Company

	    /// <summary>
	    /// Makes no lookup and uses item.DefaultEmail exactly as it is. DisplayName is set straight
	    /// from the company Name, and no Parent or Associated ids are set.
	    /// </summary>
	    public static NewEmailData CreateNewEmailData(ICompany item)
	    {
	        const DramevioTableId tableId = DramevioTableId.Company;
            var recipient = new DramevioEmailRecipient
            {
                EmailAddress = item.DefaultEmail,
                DisplayName = item.Name,
                RecordId = item.Id,
                TableId = tableId,
            };
	        var retVal = new NewEmailData(DramevioEmailMessageType.OutgoingCompany)
	        {
	            DisplayName = recipient.DisplayName,
            };
	        retVal.AddRecipient(recipient);
            return retVal;
	    }
        #endregion

        #region Get Data Methods Jobs
        /// <summary>
        /// The command chooses which contact of the job receives the email. Only the two listed
        /// commands are accepted, and any other throws NotSupportedException. Both the Associated
        /// pair and the Parent pair point at the job.
        /// </summary>
        public static NewEmailData CreateNewEmailData(DramevioApplicationCommand command, IJob item)
        {
            const DramevioTableId tableId = DramevioTableId.Job;
            DramevioEmailRecipient recipient;
            switch (command)
            {
                // A job with no CompanyContactId looks up contact 0 and gets a recipient with
                // RecordId 0, which AddRecipient rejects with ArgumentException. The job's
                // CompanyId must also be non-zero.
                case DramevioApplicationCommand.CommandJobEOIContact:
                    item.DefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Contact, item.CompanyContactId.GetValueOrDefault(),
                        CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        CompanyId = item.CompanyId,
                        EmailAddress = item.DefaultEmail,
                        RecipientTitle = item.ContactTitle,
                        RecipientFirstName = item.ContactFirstName,
                        RecipientMiddleName = item.ContactMiddleName,
                        RecipientLastName = item.ContactLastName,
                        RecordId = item.CompanyContactId.GetValueOrDefault(),
                        TableId = DramevioTableId.Contact,
                    };
                    break;
                // Same pattern, but uses the working-for contact fields and writes the address to
                // WorkingForContactDefaultEmail.
                case DramevioApplicationCommand.CommandJobEOIWorkingForContact:
                    item.WorkingForContactDefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Contact, item.WorkingForCompanyContactId.GetValueOrDefault(),
                        CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        CompanyId = item.CompanyId,
                        EmailAddress = item.WorkingForContactDefaultEmail,
                        RecipientTitle = item.WorkingForContactTitle,
                        RecipientFirstName = item.WorkingForContactFirstName,
                        RecipientMiddleName = item.WorkingForContactMiddleName,
                        RecipientLastName = item.WorkingForContactLastName,
                        RecordId = item.WorkingForCompanyContactId.GetValueOrDefault(),
                        TableId = DramevioTableId.Contact,
                    };
                    break;
                default:
                    throw new NotSupportedException(string.Format("DramevioApplicationCommand {0}", command));
            }
            var retVal = new NewEmailData(DramevioEmailMessageType.OutgoingJob)
            {
                DisplayName = recipient.DisplayName,
                AssociatedTableId = tableId,
                AssociatedRecordId = item.Id,
                ParentTableId = tableId,
                ParentRecordId = item.Id,
            };
            retVal.AddRecipient(recipient);
            return retVal;
        }

        #endregion

        #region Get Data Methods Placement
        /// <summary>
        /// Supports four commands, each choosing a different recipient for the placement. Any other
        /// command throws NotSupportedException. Every branch except the company one writes the
        /// looked-up address back onto the placement.
        /// </summary>
        public static NewEmailData CreateNewEmailData(DramevioApplicationCommand command, IPlacement item)
        {
            const DramevioTableId tableId = DramevioTableId.Placement;
            DramevioEmailRecipient recipient;
            switch (command)
            {
                // The applicant branch needs no CompanyId, because the Contact rule in
                // AddRecipient does not apply to Applicant recipients.
                case DramevioApplicationCommand.CommandPlacementEOIApplicant:
                    item.DefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Applicant, item.PersonId, CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        EmailAddress = item.DefaultEmail,
                        RecipientTitle = item.PersonTitle,
                        RecipientFirstName = item.PersonFirstName,
                        RecipientMiddleName = item.PersonMiddleName,
                        RecipientLastName = item.PersonLastName,
                        RecordId = item.PersonId,
                        TableId = DramevioTableId.Applicant,
                    };
                    break;
                case DramevioApplicationCommand.CommandPlacementEOIWorkingForContact:
                    item.WorkingForContactDefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Contact, item.WorkingForCompanyContactId.GetValueOrDefault(),
                        CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        CompanyId = item.CompanyId,
                        EmailAddress = item.WorkingForContactDefaultEmail,
                        RecipientTitle = item.WorkingForContactTitle,
                        RecipientFirstName = item.WorkingForContactFirstName,
                        RecipientMiddleName = item.WorkingForContactMiddleName,
                        RecipientLastName = item.WorkingForContactLastName,
                        RecordId = item.WorkingForCompanyContactId.GetValueOrDefault(),
                        TableId = DramevioTableId.Contact,
                    };
                    break;
                case DramevioApplicationCommand.CommandPlacementEOIContact:
                    item.ContactDefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Contact, item.CompanyContactId.GetValueOrDefault(),
                        CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        CompanyId = item.CompanyId,
                        EmailAddress = item.ContactDefaultEmail,
                        RecipientTitle = item.ContactTitle,
                        RecipientFirstName = item.ContactFirstName,
                        RecipientMiddleName = item.ContactMiddleName,
                        RecipientLastName = item.ContactLastName,
                        RecordId = item.CompanyContactId.GetValueOrDefault(),
                        TableId = DramevioTableId.Contact,
                    };
                    break;

                // The address is kept in a local variable and never written back to the placement.
                // The recipient gets CompanyName instead of name parts. A missing CompanyId
                // becomes RecordId 0, which makes AddRecipient throw.
                case DramevioApplicationCommand.CommandPlacementEOICompany:
                    var contactDefaultEmail = IoC.Resolve<ICommunicationManager>().SelectFirstOrDefault(
                        DramevioTableId.Company, item.CompanyId.GetValueOrDefault(),
                        CommunicationMethodRecordType.Email)?.Content;

                    recipient = new DramevioEmailRecipient
                    {
                        CompanyId = item.CompanyId,
                        CompanyName = item.CompanyName,
                        EmailAddress = contactDefaultEmail,
                        RecordId = item.CompanyId.GetValueOrDefault(),
                        TableId = DramevioTableId.Company,
                    };
                    break;
                default:
                    throw new NotSupportedException(string.Format("DramevioApplicationCommand {0}", command));
            }
            // Both the Associated pair and the Parent pair point at the placement.
            var retVal = new NewEmailData(DramevioEmailMessageType.OutgoingPlcement)
            {
                DisplayName = recipient.DisplayName,
                AssociatedTableId = DramevioTableId.Placement,
                AssociatedRecordId = item.Id,
                ParentTableId = tableId,
                ParentRecordId = item.Id,
            };
            retVal.AddRecipient(recipient);
            return retVal;
        }
        #endregion
    }
}
