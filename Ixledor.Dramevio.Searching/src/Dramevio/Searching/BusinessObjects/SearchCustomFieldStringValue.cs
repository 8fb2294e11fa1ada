/*
 * Holds one string value of a custom-field search, with flags for whether it is the last value and
 * whether it is quoted text. Each setter raises a property-change notification, and Value also
 * raises ValueChanged.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	public class SearchCustomFieldStringValue : BasePropertyChangedObject, ISearchCustomFieldStringValue
	{
		#region ~Fields

		private string _value;
		private bool _isLastValue;
		private bool _isQuotedText;

		#endregion

		#region ~Properties

		public string Value
		{
			get { return _value; }
			set
			{
				// Assigning an equal string returns early, so neither notification nor
				// ValueChanged fires.
				if (_value == value)
				{
					return;
				}

				_value = value;
				OnPropertyChanged(nameof(Value));
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public bool IsLastValue
		{
			get { return _isLastValue; }
			set
			{
				_isLastValue = value;
				OnPropertyChanged(nameof(IsLastValue));
			}
		}

		public bool IsQuotedText
		{
			get { return _isQuotedText; }
			set
			{
				_isQuotedText = value;
				OnPropertyChanged(nameof(IsQuotedText));
			}
		}

		/// <summary>
		/// Quoted text is wrapped in double quotes, and a trailing space is always appended, so abc
		/// with IsQuotedText set gives "abc" followed by a space.
		/// </summary>
		public string DisplayValue => $"{(IsQuotedText ? $"\"{Value}\"" : Value)} ";

		#endregion

		#region ~Constructor

		public SearchCustomFieldStringValue()
		{
			_isLastValue = false;
			_isQuotedText = false;
		}

		#endregion

		/// <summary>
		/// Occurs when the Value property on this object is changed.
		/// </summary>
		public event EventHandler ValueChanged;
	}
}
