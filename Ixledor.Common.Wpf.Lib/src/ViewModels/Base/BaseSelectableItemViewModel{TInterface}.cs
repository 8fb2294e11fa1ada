/*
 * Wraps one content object of type TInterface as a list item with bindable flags for selection,
 * enablement, visibility, highlighting, hiding and selectability. Each setter stores its value and
 * raises a property-changed notification. IsSelected also fires the Selected event, but only when
 * the value actually changes. RefreshContent hands off to the base class's all-properties
 * notification.
 */
using System;

using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public class BaseSelectableItemViewModel<TInterface> :
        BaseViewModel, IBaseSelectableItemViewModel<TInterface> where TInterface : class
    {
        #region Member

        private bool _isSelected;
        /// <summary>
        /// Items start enabled, visible and selectable; selected, highlighted and hidden start
        /// false.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isVisible = true;
        private bool _isHighlighted;
        private TInterface _content;
        private bool _isSelectable = true;
        private bool _isHidden;

        #endregion Member

        #region Properties

        /// <summary>
        /// Unlike IsSelected and IsHidden, this setter notifies even when the value is unchanged.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }

            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        public bool IsHighlighted
        {
            get
            {
                return _isHighlighted;
            }

            set
            {
                _isHighlighted = value;
                OnPropertyChanged("IsHighlighted");
            }
        }
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                // Re-assigning the current value returns here, so it raises neither the
                // notification nor Selected.
                if (_isSelected == value)
                    return;
                _isSelected = value;
                OnPropertyChanged("IsSelected");
                // Runs after the field and notification update, so Selected handlers read the new
                // IsSelected value.
                OnSelected();
            }
        }
        public bool IsHidden
        {
            get
            {
                return _isHidden;
            }

            set
            {
                if (_isHidden == value)
                    return;
                _isHidden = value;
                OnPropertyChanged("IsHidden");
            }
        }

        public bool IsSelectable
        {
            get
            {
                return _isSelectable;
            }

            set
            {
                _isSelectable = value;
                OnPropertyChanged("IsSelectable");
            }
        }

        public TInterface Content
        {
            get
            {
                return _content;
            }

            set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }
        /// <summary>
        /// Untyped payload whose setter raises no property-changed notification.
        /// </summary>
        public object Data { get; set; }

        #endregion Properties

        public event EventHandler Selected;

        /// <summary>
        /// Overrides can react to a selection change; skipping the base call stops the Selected
        /// event.
        /// </summary>
        protected virtual void OnSelected()
        {
            Selected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Useful after state inside Content changes, since the Content setter notifies only on
        /// reassignment.
        /// </summary>
        public void RefreshContent()
        {
            OnPropertyChangedAll();
        }

    }
}
