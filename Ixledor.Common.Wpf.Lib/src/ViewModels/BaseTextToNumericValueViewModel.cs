/*
 * Turns typed text into a TValue and tracks whether the entry is acceptable. Setting TextValue
 * stores the text, then either resets Value to its default for empty input or asks the subclass's
 * GetValue to parse it, and finally raises ValueChanged with the validity flag and a TextValue
 * change notice.
 */
using System;
using Ixledor.Common.Wpf.Lib.Commands;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public abstract class BaseTextToNumericValueViewModel<TValue> : Base.BaseViewModel
    {
        private string _textValue;
        private readonly bool _allowsNull;

        public event EventHandler<bool> ValueChanged;

        public string TextValue
        {
            get
            {
                return _textValue;
            }
            set
            {
                _textValue = value;

                // Empty or null text counts as valid only when the constructor allowed null.
                if (string.IsNullOrEmpty(value))
                {
                    Value = default(TValue);
                    IsEntryValid = _allowsNull;
                }
                else
                {
                    TValue newValue;

                    IsEntryValid = GetValue(out newValue);
                    // On a failed parse Value keeps its previous content and only IsEntryValid
                    // turns false.
                    if (IsEntryValid)
                    {
                        Value = newValue;
                        IsEntryValid = true;
                    }
                }

                OnValueChanged(IsEntryValid);
                OnPropertyChanged("TextValue");
            }
        }

        public TValue Value { get; set; }

        public bool IsEntryValid { get; private set; }

        protected abstract bool GetValue(out TValue value);


        protected BaseTextToNumericValueViewModel(bool allowsNull) : base()
        {
            _allowsNull = allowsNull;
        }

        protected virtual void OnValueChanged(bool isValid)
        {
            var handler = ValueChanged;
            handler?.Invoke(this, isValid);
        }
    }
}
