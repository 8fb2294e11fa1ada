using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ixledor.Common.Wpf.Lib.BusinessObjects
{
    /// <summary>
    /// The input errors of a screen, per property. An error belongs to its property, or to its
    /// reference property when it has one (the property that the control showing it is bound to).
    /// A property's errors are shown once it has been validated, and all of them once full
    /// validation is asked for; ErrorCount and HasErrors count every error, shown or not. A
    /// custom text given for a property replaces the text of its errors.
    /// </summary>
    public class ErrorHandler
    {
        private readonly List<Error> _errors = new List<Error>();
        private readonly HashSet<string> _validatedProperties = new HashSet<string>();
        private readonly Dictionary<string, string> _errorMessageTexts = new Dictionary<string, string>();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool IsFullValidation { get; private set; }

        public int ErrorCount => _errors.Count;

        public bool HasErrors => _errors.Count > 0;

        public string ErrorsText => string.Join(Environment.NewLine, _errors.Select(GetText).Distinct());

        public void AddError(string propertyName, string errorText, DataErrorSource errorSource, string referencePropertyName = null, bool raiseErrorsChanged = true)
        {
            _errors.RemoveAll(e => e.PropertyName == propertyName && e.Source == errorSource && e.Text == errorText);
            _errors.Add(new Error(propertyName, errorText, errorSource, referencePropertyName));

            if (raiseErrorsChanged)
                OnErrorsChanged(referencePropertyName ?? propertyName);
        }

        /// <summary>
        /// A valid property loses its errors of the source; an invalid one gets the text as its
        /// error of the source.
        /// </summary>
        public void UpdateError(string propertyName, string errorText, DataErrorSource errorSource, bool isValid, string referencePropertyName = null)
        {
            _errors.RemoveAll(e => e.PropertyName == propertyName && e.Source == errorSource);

            if (!isValid)
                _errors.Add(new Error(propertyName, errorText, errorSource, referencePropertyName));

            OnErrorsChanged(referencePropertyName ?? propertyName);
        }

        /// <summary>
        /// Removes the validator's errors; the screen's own errors stay.
        /// </summary>
        public void ClearDataErrors()
        {
            var properties = _errors.Where(e => e.Source == DataErrorSource.Data).Select(e => e.BoundPropertyName).Distinct().ToList();

            _errors.RemoveAll(e => e.Source == DataErrorSource.Data);
            properties.ForEach(OnErrorsChanged);
        }

        /// <summary>
        /// The property has been entered, so its errors are shown from now on.
        /// </summary>
        public void ValidateProperty(string propertyName)
        {
            if (propertyName != null)
                _validatedProperties.Add(propertyName);

            OnErrorsChanged(propertyName);
        }

        public void ShowFullValidation()
        {
            IsFullValidation = true;

            foreach (var propertyName in _errors.Select(e => e.BoundPropertyName).Distinct().ToList())
                OnErrorsChanged(propertyName);
        }

        public void UpdateErrorMessageText(string propertyName, string errorText)
        {
            _errorMessageTexts[propertyName] = errorText;
            OnErrorsChanged(propertyName);
        }

        public void RemoveErrorMessageText(string propertyName)
        {
            if (_errorMessageTexts.Remove(propertyName))
                OnErrorsChanged(propertyName);
        }

        /// <summary>
        /// The texts of the errors shown on the property; none while it is not yet validated.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (!IsFullValidation && (propertyName == null || !_validatedProperties.Contains(propertyName)))
                return Enumerable.Empty<string>();

            return _errors.Where(e => e.BoundPropertyName == propertyName).Select(GetText).Distinct().ToList();
        }

        private string GetText(Error error)
        {
            return _errorMessageTexts.TryGetValue(error.PropertyName, out var text) ? text : error.Text;
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private class Error
        {
            public Error(string propertyName, string text, DataErrorSource source, string referencePropertyName)
            {
                PropertyName = propertyName;
                Text = text;
                Source = source;
                BoundPropertyName = referencePropertyName ?? propertyName;
            }

            public string PropertyName { get; }
            public string Text { get; }
            public DataErrorSource Source { get; }
            public string BoundPropertyName { get; }
        }
    }
}
