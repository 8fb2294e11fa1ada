/*
 * Holds one user-field search criterion: value options, a lower/upper range and, for dates, a
 * second end range, all kept as strings. The date properties parse these strings on every read,
 * and the Show flags decide from them whether option or end-range text applies. StringValues turns
 * LowerValue into a cached display list, rebuilt only when LowerValue has changed since the last
 * read. The ShouldSerialize methods follow the naming pattern XmlSerializer uses to drop empty
 * strings and zero-valued options.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	[DataContract]
	public class SearchUserField : BasePropertyChangedObject, ISearchUserField
	{
		private ObservableCollection<ISearchCustomFieldStringValue> _stringValues;
		/// <summary>
		/// LowerValue the cached list was last built from; while both are null, no rebuild happens
		/// and the list stays empty.
		/// </summary>
		private string _lastLowerValue;

		public IUserField UserField { get; set; }

        [DataMember]
        public int UserFieldId { get; set; }

		[DataMember]
		public SearchValueOption Option { get; set; }

		[DataMember]
		public SearchAttachmentOption AttachmentOption { get; set; }

        [DataMember]        
        public SearchTextOption TextOption { get; set; }

		[DataMember]
		public string LowerValue { get; set; }

		[DataMember]
		public string UpperValue { get; set; }

		[DataMember]
		public string EndLowerValue { get; set; }

		[DataMember]
		public string EndUpperValue { get; set; }

	    public int RecordCount { get; set; }

		/// <summary>
		/// Parsed with the current culture on each read; a null or unparsable LowerValue gives
		/// null, not an exception.
		/// </summary>
		public DateTime? LowerDateValue
		{
			get
			{
				var date = new DateTime();
				if (DateTime.TryParse(LowerValue, out date))
				{
					return date;
				}
				return null;
			}
		}

		public DateTime? UpperDateValue
		{
			get
			{
				var date = new DateTime();
				if (DateTime.TryParse(UpperValue, out date))
				{
					return date;
				}
				return null;
			}
		}

	    public DateTime? EndLowerDateValue
	    {
	        get
	        {
	            var date = new DateTime();
	            if (DateTime.TryParse(EndLowerValue, out date))
	            {
	                return date;
	            }
	            return null;
	        }
	    }

	    public DateTime? EndUpperDateValue
	    {
	        get
	        {
	            DateTime date;
	            if (DateTime.TryParse(EndUpperValue, out date))
	            {
	                return date;
	            }
	            return null;
	        }
	    }

	    public bool ShowOptionText
		{
			get
			{
				// False for OneOf, or when both bounds are null or empty; for example, Option
				// other than OneOf with only UpperValue "5" gives true.
				return (Option != SearchValueOption.OneOf) && !(string.IsNullOrEmpty(LowerValue) && string.IsNullOrEmpty(UpperValue));
			}
		}

		public bool ShowExtraText
		{
			get
			{
				// Needs an assigned UserField of DateTime type and at least one end bound.
				return UserField != null && UserField.DataType == DramevioDataType.DateTime && !(string.IsNullOrEmpty(EndLowerValue) && string.IsNullOrEmpty(EndUpperValue));
			}
		}

		public ObservableCollection<ISearchCustomFieldStringValue> StringValues
		{
			get
			{
				if (_stringValues == null)
				{
					_stringValues = new ObservableCollection<ISearchCustomFieldStringValue>();
				}
				// Comparing against the last built value keeps repeated reads from clearing the
				// collection.
				if (LowerValue != _lastLowerValue)
				{
					_stringValues.Clear();
					// The first entry is always the localized label, unquoted.
					var value = new SearchCustomFieldStringValue { Value = LangManager.FindLanguage("Language.SingleLine.Value_contains"), IsQuotedText = false };
					_stringValues.Add(value);
					var stringValues = StringHelper.Split(LowerValue, '|', false, false);
					foreach (var stringValue in stringValues)
					{
						// Each piece split from LowerValue on '|' becomes a quoted entry, in
						// order.
						value = new SearchCustomFieldStringValue { Value = stringValue, IsQuotedText = true };
						_stringValues.Add(value);
					}
					// value is the last entry added; if the split gives nothing, the label itself
					// is marked last.
					value.IsLastValue = true;
					_lastLowerValue = LowerValue;
				}
				return _stringValues;
			}
		}

		public bool ShouldSerializeLowerValue()
		{
			return !string.IsNullOrEmpty(LowerValue);
		}

		public bool ShouldSerializeUpperValue()
		{
			return !string.IsNullOrEmpty(UpperValue);
		}

        public bool ShouldSerializeEndLowerValue()
		{
            return !string.IsNullOrEmpty(EndLowerValue);
		}

        public bool ShouldSerializeEndUpperValue()
		{
            return !string.IsNullOrEmpty(EndUpperValue);
		}

        public bool ShouldSerializeOption()
        {
            // Zero is the enum default, so that value is not written.
            return Option != 0;
        }

        public bool ShouldSerializeAttachmentOption()
		{
            return AttachmentOption != 0;
		}

        public bool ShouldSerializeTextOption()
		{
            return TextOption != 0;
		}
	}
}
