/*
 * Wraps one business object for display in a list, exposing it as Item with a selection flag, and
 * raises a change notification whenever either is assigned. SetItem lets callers that only know
 * the common business-object interface replace the wrapped object.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base {
    public abstract class BaseBusinessObjectItemViewModel<TInterface> : BaseViewModel, IBaseBusinessObjectItemViewModel
        where TInterface : class, ICommonBusinessObject {

        private TInterface _item;
        private bool _isSelected;

        #region Constructors

        public BaseBusinessObjectItemViewModel(TInterface item) : base() {
            Item = item;
        }

        #endregion

        #region Properties
        public bool IsSelected {
            get { return _isSelected; }
            set {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public TInterface Item {
            get {
                return _item;
            }
            set {
                _item = value;
                OnPropertyChanged("Item");
            }
        }
        #endregion
        #region Methods

        public void Refresh() {
            OnPropertyChangedAll();
        }
        /// <summary>
        /// The cast throws InvalidCastException when the object is not a TInterface; a null
        /// argument passes through and clears Item.
        /// </summary>
        public void SetItem(ICommonBusinessObject item) {
            Item = (TInterface)item;
        }

        #endregion
    }
}
