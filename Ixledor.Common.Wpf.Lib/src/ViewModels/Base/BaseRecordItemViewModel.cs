using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// Record view model base.
    /// </summary>
    public abstract class BaseRecordItemViewModel<TInterface> : BaseViewModel where TInterface : class, ICommonBusinessObject
    {
        private TInterface _item;

        public BaseRecordItemViewModel(TInterface item)
        {
            _item = item;
        }

        /// <summary>
        /// The business object.
        /// </summary>
        public TInterface Item
        {
            get => _item;
            set
            {
                _item = value;
                OnPropertyChanged("Item");
            }
        }

        /// <summary>
        /// Refreshes the item.
        /// </summary>
        public void RefreshItem()
        {
            OnPropertyChanged("Item");
            OnPropertyChangedAll();

            ItemRefreshed();
        }

        /// <summary>
        /// Called when the item has been refreshed, useful for refreshing any calculated properties.
        /// </summary>
        protected virtual void ItemRefreshed()
        {
        }
    }
}
