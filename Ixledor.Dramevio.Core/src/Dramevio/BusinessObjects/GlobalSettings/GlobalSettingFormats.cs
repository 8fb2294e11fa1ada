/*
 * Holds default display formats for dates, times, floats and decimals as composite format strings,
 * plus six search-result colour values parsed from hex text in the constructor. The four format
 * strings are serialized and exposed through change-notifying properties whose setters skip equal
 * values; the colour fields have no properties or DataMember attributes in this class.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContract]
    public class GlobalSettingFormats : BasePropertyChangedObject, IGlobalSettingFormats
    {
        private string _defaultDateFormat;
        private string _defaultTimeFormat;
        private string _defaultFloatFormat;
        private string _defaultDecimalFormat;
        private int _omittedSearchResultColour;
        private int _shortlistedSearchResultColour;
        private int _submissionSearchResultColour;
        private int _archiveSearchResultColour;
        private int _forDeleteSearchResultColour;
        private int _markedSearchResultColour;

        public GlobalSettingFormats()
        {
            // Each format is a single format item for argument 0 using standard .NET specifiers: D
            // gives the long date pattern, t the short time pattern, and N a number with group
            // separators, all depending on the current culture; for example, 1234.5 formatted with
            // {0:N} under en-US gives 1,234.50.
            _defaultDateFormat = "{0:D}";
            _defaultTimeFormat = "{0:t}";
            _defaultFloatFormat = "{0:N}";
            _defaultDecimalFormat = "{0:N}";
            // Convert.ToInt32 with base 16 parses the hex text into an int, e.g. e74c3c becomes
            // 15158332; each literal here has six hex digits, so every result is positive and
            // below 2^24.
            _omittedSearchResultColour = System.Convert.ToInt32("e74c3c", 16);
            _shortlistedSearchResultColour = System.Convert.ToInt32("3498db", 16);
            _submissionSearchResultColour = System.Convert.ToInt32("a569bd", 16);
            _archiveSearchResultColour = System.Convert.ToInt32("dc7633", 16);
            _forDeleteSearchResultColour = System.Convert.ToInt32("a93226", 16);
            _markedSearchResultColour = System.Convert.ToInt32("2ecc71", 16);
        }
        [DataMember(Name = "DefaultDateFormat")]
        public string DefaultDateFormat
        {
            get { return _defaultDateFormat; }
            set
            {
                if (_defaultDateFormat == value) return;
                _defaultDateFormat = value;
                OnChanged();
            }
        }
        [DataMember(Name = "DefaultTimeFormat")]
        public string DefaultTimeFormat
        {
            get { return _defaultTimeFormat; }
            set
            {
                if (_defaultTimeFormat == value) return;
                _defaultTimeFormat = value;
                OnChanged();
            }
        }
        [DataMember(Name = "DefaultFloatFormat")]
        public string DefaultFloatFormat
        {
            get { return _defaultFloatFormat; }
            set
            {
                if (_defaultFloatFormat == value) return;
                _defaultFloatFormat = value;
                OnChanged();
            }
        }
        [DataMember(Name = "DefaultDecimalFormat")]
        public string DefaultDecimalFormat
        {
            get { return _defaultDecimalFormat; }
            set
            {
                if (_defaultDecimalFormat == value) return;
                _defaultDecimalFormat = value;
                OnChanged();
            }
        }
    }
}
