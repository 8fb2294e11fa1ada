/*
 * Holds a set of settings ids as a data contract object whose changes are reported through the
 * base class. Each scalar setter returns early when the new value equals the stored one, and
 * otherwise stores it and calls OnChanged, so listeners hear only about real changes. The
 * administrator user list is kept in one observable collection. Both the array-typed public
 * property and the IList-typed interface property read and refill that collection, and its changes
 * go to OnCollectionChanged instead of OnChanged. Deserialization recreates the collection in a
 * callback before any member is assigned.
 */
namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

    /// <summary>
    /// Global Setting Id Assignment
    /// </summary>
    [DataContract]
    public class GlobalSettingIdAssignment : BasePropertyChangedObject, IGlobalSettingIdAssignment
    {
        /// <summary>
        /// These three group ids are plain ints, so an unset value reads as 0 rather than as
        /// absent.
        /// </summary>
        int _administratorDistributionGroupId;
        int _accountsDistributionGroupId;
        int _webPortalAdministratorDistributionGroupId;
        /// <summary>
        /// The default source and status ids are nullable, so null means no default is assigned,
        /// and the setters treat null over null as no change.
        /// </summary>
        int? _defaultMarketingSourceId;
        int? _defaultCvSentSourceId;
        int? _defaultShortlistingSourceId;
        int? _defaultAppliedSourceId;
        int? _defaultMarketingStatusId;
        int? _defaultCvSentStatusId;
        int? _defaultShortlistingStatusId;
        int? _defaultAppliedStatusId;
        /// <summary>
        /// This is the backing store for both AdministratorUserIdList properties; outside the
        /// deserializing callback it is never reassigned.
        /// </summary>
        ObservableCollection<int> _administratorUserListId;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalSettingIdAssignment"/> class.
        /// </summary>
        public GlobalSettingIdAssignment()
        {
            // The collection is created once per instance, so the setters below refill it rather
            // than replace it, and handlers subscribed to it stay attached.
            _administratorUserListId = new ObservableCollection<int>();
            // Wiring the handler here means changes to the list, including the reset raised by
            // Clear, are reported through OnCollectionChanged rather than by the property setters.
            _administratorUserListId.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// DataContractSerializer builds instances without running the constructor. Without this
        /// callback the field would be null when the AdministratorUserIdList setter runs, and its
        /// Clear call would throw a NullReferenceException.
        /// </summary>
        [OnDeserializing]
        private void InitializeAdministratorUserListOnDeserializing(StreamingContext context)
        {
            _administratorUserListId = new ObservableCollection<int>();
            // The handler must be attached here as well, because the constructor's subscription
            // never happened on a deserialized instance.
            _administratorUserListId.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// Administrator Distribution Group Id
        /// </summary>
        [DataMember(Name = "AdministratorDistributionGroupId")]
        public int AdministratorDistributionGroupId
        {
            get { return _administratorDistributionGroupId; }
            set
            {
                 // Equal values return before OnChanged, so assigning the current id, for example
                 // 5 over 5, raises no notification.
                 if (_administratorDistributionGroupId == value) 
                 { 
                     return; 
                 } 

                _administratorDistributionGroupId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Accounts Distribution Group Id
        /// </summary>
        [DataMember(Name = "AccountsDistributionGroupId")]
        public int AccountsDistributionGroupId
        {
            get { return _accountsDistributionGroupId; }
            set
            {
                 if (_accountsDistributionGroupId == value) 
                 { 
                     return; 
                 } 

                _accountsDistributionGroupId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Administrator User Id List
        /// </summary>
        [DataMember(Name = "AdministratorUserIdListArray")]
        public int[] AdministratorUserIdList
        {
            get
            {
                // ToArray returns a new array, so editing the returned array leaves the stored
                // list untouched; this copy is also what is written out under the name
                // AdministratorUserIdListArray.
                return _administratorUserListId.ToArray();
            }
            set
            {
                // The setter has no equality check, so assigning the same ids again still clears
                // and refills the collection, and the clear is reported through
                // OnCollectionChanged, not OnChanged.
                _administratorUserListId.Clear();
                _administratorUserListId.AddRange(value);
            }
        }

        /// <summary>
        /// Web Portal Administrator DistributionGroup Id
        /// </summary>
        [DataMember(Name = "WebPortalAdministratorDistributionGroupId")]
        public int WebPortalAdministratorDistributionGroupId
        {
            get { return _webPortalAdministratorDistributionGroupId; }
            set
            {
                 if (_webPortalAdministratorDistributionGroupId == value) 
                 { 
                     return; 
                 } 

                _webPortalAdministratorDistributionGroupId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Applied Source Id
        /// </summary>
        [DataMember(Name = "DefaultAppliedSourceId")]
        public int? DefaultAppliedSourceId
        {
            get { return _defaultAppliedSourceId; }
            set
            {
                 // Lifted equality on int? treats two nulls as equal and a null against a number
                 // as different, so null over null returns here, while 4 over null stores 4 and
                 // notifies.
                 if (_defaultAppliedSourceId == value) 
                 { 
                     return; 
                 } 

                _defaultAppliedSourceId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Shortlisting Source Id
        /// </summary>
        [DataMember(Name = "DefaultShortlistingSourceId")]
        public int? DefaultShortlistingSourceId
        {
            get { return _defaultShortlistingSourceId; }
            set
            {
                 if (_defaultShortlistingSourceId == value) 
                 { 
                     return; 
                 } 

                _defaultShortlistingSourceId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// CV Sent Source Id
        /// </summary>
        [DataMember(Name = "DefaultCvSentSourceId")]
        public int? DefaultCvSentSourceId
        {
            get { return _defaultCvSentSourceId; }
            set
            {
                 if (_defaultCvSentSourceId == value) 
                 { 
                     return; 
                 } 

                _defaultCvSentSourceId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Marketing Source Id
        /// </summary>
        [DataMember(Name = "DefaultMarketingSourceId")]
        public int? DefaultMarketingSourceId
        {
            get { return _defaultMarketingSourceId; }
            set
            {
                 if (_defaultMarketingSourceId == value) 
                 { 
                     return; 
                 } 

                _defaultMarketingSourceId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Applied Status Id
        /// </summary>
        [DataMember(Name = "DefaultAppliedStatusId")]
        public int? DefaultAppliedStatusId
        {
            get { return _defaultAppliedStatusId; }
            set
            {
                 if (_defaultAppliedStatusId == value) 
                 { 
                     return; 
                 } 

                _defaultAppliedStatusId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Shortlisting Status Id
        /// </summary>
        [DataMember(Name = "DefaultShortlistingStatusId")]
        public int? DefaultShortlistingStatusId
        {
            get { return _defaultShortlistingStatusId; }
            set
            {
                 if (_defaultShortlistingStatusId == value) 
                 { 
                     return; 
                 } 

                _defaultShortlistingStatusId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// CV Sent Status Id
        /// </summary>
        [DataMember(Name = "DefaultCvSentStatusId")]
        public int? DefaultCvSentStatusId
        {
            get { return _defaultCvSentStatusId; }
            set
            {
                 if (_defaultCvSentStatusId == value) 
                 { 
                     return; 
                 } 

                _defaultCvSentStatusId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Marketing Status Id
        /// </summary>
        [DataMember(Name = "DefaultMarketingStatusId")]
        public int? DefaultMarketingStatusId
        {
            get { return _defaultMarketingStatusId; }
            set
            {
                 if (_defaultMarketingStatusId == value) 
                 { 
                     return; 
                 } 

                _defaultMarketingStatusId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The interface view exposes the live collection rather than a copy, so callers holding it
        /// can add or remove ids directly, and those edits raise CollectionChanged.
        /// </summary>
        IList<int> IGlobalSettingIdAssignment.AdministratorUserIdList
        {
            get { return _administratorUserListId; }
            set
            {
                // Assigning through the interface refills the same collection instance, as the
                // public array setter does, so references obtained earlier from the interface
                // getter see the new contents.
                _administratorUserListId.Clear();
                _administratorUserListId.AddRange(value);
            }
        }
    }
}
