using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;
using System.ComponentModel;
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Abstract class representing an Outlook entry item wrapper.
    /// Inherits from <see cref="BaseObjectPropertyAccessor"/> and implements <see cref="IBaseObjectEntryItem"/>.
    /// </summary>
    public abstract class BaseObjectEntryItem : BaseObjectPropertyAccessor, IBaseObjectEntryItem
    {
        #region Delegats

        private delegate void ComPropertyChangedEventHandler(string propertyName);

        private readonly ComPropertyChangedEventHandler _comPropertyChangedEventHandler;

        #endregion

        #region Const fields

        private static readonly System.Guid EventInterfaceGuid = new System.Guid("0006303A-0000-0000-C000-000000000046");

        private const int ComPropertyChangedDispId = 0xf009;
        #endregion

        #region Constructors

        protected BaseObjectEntryItem(object comObject, IApplication application)
            : base(comObject, application)
        {
            // The delegate is kept in a field so that AddHandler and RemoveHandler always get the
            // same instance.
            _comPropertyChangedEventHandler = OnPropertyChanged;
        }

        /// <summary>
        /// Dispose checks IsDisposed first, so running it again here after an explicit Dispose
        /// returns early.
        /// </summary>
        ~BaseObjectEntryItem()
        {
            Dispose();
        }

        #endregion
        #region PropertChanged

        private event PropertyChangedEventHandler InternalPropertyChanged;

        /// <summary>
        /// Event raised when the Item PropertyChanged event is triggered.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The current subscriber list is passed before the new handler joins, so the first
                // subscription passes null.
                AddHandler(EventInterfaceGuid, InternalPropertyChanged, _comPropertyChangedEventHandler, ComPropertyChangedDispId);
                InternalPropertyChanged += value;
            }
            remove
            {
                InternalPropertyChanged -= value;
                // The COM sink is detached only after the last subscriber leaves, and the now-null
                // list is passed on.
                if (InternalPropertyChanged == null)
                {
                    RemoveHandler(EventInterfaceGuid, InternalPropertyChanged, _comPropertyChangedEventHandler, ComPropertyChangedDispId);
                }
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // A local copy keeps an unsubscribe between the null check and the call from leaving a
            // null delegate to invoke.
            PropertyChangedEventHandler propertyChanged = InternalPropertyChanged;
            if (propertyChanged != null)
            {
                var eventArgs = new PropertyChangedEventArgs(propertyName);

                propertyChanged(this, eventArgs);
            }
        }
        #endregion
 

        #region properties

        /// <summary>
        /// Gets the item's unique entry ID in the Outlook store.
        /// </summary>
        public string EntryId
        {
            get
            {
                string entryId = (string)ComObject.EntryID;
                // An empty or whitespace ID is reported as null, so Equals and GetHashCode fall
                // back to reference identity for such items.
                return !string.IsNullOrWhiteSpace(entryId) ? entryId : null;
            }
        }

        /// <summary>
        /// Gets Item's parent object or null if no parent is available
        /// </summary>
        public object Parent
        {
            get
            {
                // Returns null only when nothing is cached and the COM item has no parent.
                // Otherwise the wrapper is created once and reused.
                if (_parent == null && ComObject.Parent == null)
                {
                    return null;
                }
                return _parent ?? (_parent = ItemWrapperFactory.GetItemWrapper(ComObject.Parent, Application));
            }
        }

        /// <summary>
        /// Gets the parent folder for this item or null if the parent is not a folder.
        /// </summary>
        public IFolder ParentFolder => Parent as IFolder;
        #endregion

        #region Methods

        /// <summary>
        /// Disposes the wrapped COM object and any associated resources
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // The cached parent wrapper is dropped before the base releases the COM object.
            _parent = null;
            base.Dispose();
        }

        /// <summary>
        /// Determines whether the specified instance is considered equal to the current instance.
        /// </summary>
        /// <param name="obj">The instance to compare with the current instance.</param>
        /// <returns>True if the specified object is considered equal to the current instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            var otherItem = obj as BaseObjectEntryItem;
            // Items with a null EntryId are equal only to themselves. Two distinct wrappers of the
            // same stored item are equal through their IDs.
            return otherItem != null && (EntryId != null ? EntryId.Equals(otherItem.EntryId) : ReferenceEquals(this, otherItem));
        }

        /// <summary>
        /// Returns a hash code based on the item's EntryId generated by Outlook. 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Uses the same EntryId-or-reference rule as Equals, so equal items hash alike.
            return EntryId != null ? EntryId.GetHashCode() : base.GetHashCode();
        }


        #endregion

        #region fields

        private object _parent;

        #endregion
    }
}
