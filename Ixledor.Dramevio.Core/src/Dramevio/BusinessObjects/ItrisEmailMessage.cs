using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.Email;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    ///  Dramevio business object for an email message
    /// </summary>
    public class DramevioEmailMessage : BaseEmailMessage, IDisposable
    {

        #region Private Members ...........................................................
        /// <summary>
        /// flag to see if this object is disposed
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// Attachments owned by this message alone; Dispose releases each one.
        /// </summary>
        private ObservableCollection<IEmailFileAttachment> _specificAttachments;
        #endregion

        #region Constructors and Destructor .....................................................
        public DramevioEmailMessage()
        {
        }
        public DramevioEmailMessage(BaseEmailMessage item): base(item)
        {
        }
        //destructor
        ~DramevioEmailMessage()
        {
            Dispose();
        }

        #endregion

        #region Public Properties ............................................................

        public ObservableCollection<IEmailFileAttachment> SpecificAttachments
        {
            // Created on first read, so the getter never returns null, even after the setter
            // assigns null.
            get { return _specificAttachments ?? (_specificAttachments = new ObservableCollection<IEmailFileAttachment>()); }
            set { _specificAttachments = value; }
        }

        /// <summary>
        /// Finalize this object
        /// </summary>
        public void Dispose() // finalize the object
        {
            // if it has not already been disposed
            if (_isDisposed)
                return;

            // The finally marks the object disposed even if an attachment's Dispose throws, so a
            // later call does not retry and attachments after the failing one stay undisposed.
            try
            {
                Recipients = null;
                
                // Going through the property means an unset list gives an empty loop.
                foreach (var attachment in SpecificAttachments)
                {
                    attachment.Dispose();
                }
            }
            finally
            {
                // make it disposed           
                _isDisposed = true;

                //avoid the finilizer to be called
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Get all the to recipients, cc and bcc recipients on one list
        /// </summary>
        /// <returns></returns>
        public IList<Lib.Email.DramevioEmailRecipient> GetAllRecipients()
        {
            // Order is To, then Cc, then Bcc; duplicates across lists are kept. Recipients must
            // not be null here.
            var recipientsList = new List<Lib.Email.DramevioEmailRecipient>();
            recipientsList.AddRange(Recipients.ToRecipients);
            recipientsList.AddRange(Recipients.CcRecipients);
            recipientsList.AddRange(Recipients.BccRecipients);

            return recipientsList;
        }


        /// <summary>
        /// Returns false when the list is null or holds no matching id.
        /// </summary>
        public bool IsInPostingHistory(int? postingHistoryId)
        {

            if (PostingHistoryIdList == null) 
                return false;
            foreach (var id in PostingHistoryIdList)
            {
                if (id == postingHistoryId)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
