/*
 * Wraps a Word simple field whose instruction is a MERGEFIELD, reading the field name and an
 * optional \* text-case switch once at construction. Setting Name rewrites both the field's
 * instruction and its displayed text, so it needs a field passed through the public constructor.
 * GetTextValueFormated applies the parsed switch to a value before it is merged.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Ixledor.Integrations.Microsoft.Word.Wordprocessing
{
    internal class SimpleMergeField
    {
        private static readonly Regex _instructionParseRegEx;
        private static readonly Regex _instructionReplaceRegEx;

        private string _name;
        private readonly SimpleField _simpleField;

        static SimpleMergeField()
        {
            // The name may be quoted and stops at a quote or backslash, so in MERGEFIELD "First
            // Name" \* Upper the Name group is "First Name" with its quotes and Format is Upper.
            _instructionParseRegEx = new Regex(
                @"\s*MERGEFIELD\s+(?<Name>""?[^""\\]+""?)\s*(\\\*\s+(?<Format>(Upper|Lower|FirstCap|Caps)))?",
                RegexOptions.Compiled);
            // Matches only the keyword and name, so a replacement leaves any following \* switch
            // in place.
            _instructionReplaceRegEx = new Regex(
                @"\s*MERGEFIELD\s+(?<Name>""?[^""\\]+""?)\s*",
                RegexOptions.Compiled);
        }

        public SimpleMergeField(SimpleField simpleField) : this(simpleField.Instruction)
        {
            _simpleField = simpleField;
        }

        private SimpleMergeField(string instruction)
        {
            Match match = _instructionParseRegEx.Match(instruction);
            // When nothing matches, Name and Format stay null and IsTemplate stays false.
            IsSimpleMergeField = match.Success;
            if (!IsSimpleMergeField)
            {
                return;
            }

            string format = match.Groups["Format"].Value.Trim();
            if (!string.IsNullOrWhiteSpace(format))
            {
                // The regex allows only four switch names, and Enum.Parse matches them by exact
                // case.
                Format = (SimpleFieldFormat) Enum.Parse(typeof(SimpleFieldFormat), format);
            }

            // Quotes are stripped and whitespace trimmed, so quoted and unquoted names come out
            // the same.
            _name = match.Groups["Name"].Value.Replace("\"", "").Trim();
            if (_name.StartsWith("Template_"))
            {
                IsTemplate = true;
            }
        }

        public SimpleFieldFormat? Format { get; }

        public bool IsTemplate { get; }

        public bool IsSimpleMergeField { get; }

        public string Name
        {
            get { return _name; }
            set
            {
                if (!IsSimpleMergeField)
                {
                    throw new NotSupportedException("It is not a SimpleMergeField");
                }

                if (_simpleField == null)
                {
                    throw new ArgumentNullException(nameof(_simpleField));
                }

                _name = value;

                string newInstruction = string.Format(" MERGEFIELD \"{0}\" ", _name);

                // The cast assumes the field's last child ends in a Text element.
                _simpleField.Instruction =
                    _instructionReplaceRegEx.Replace(_simpleField.Instruction, newInstruction);
                ((Text) _simpleField.LastChild.LastChild).Text = string.Format("«{0}»", _name);
            }
        }

        public string GetTextValueFormated(string textValue)
        {
            // Blank input returns an empty string, which also keeps textValue[0] below from
            // failing.
            if (string.IsNullOrWhiteSpace(textValue))
            {
                return "";
            }

            SimpleFieldFormat? format = Format;
            if (format != null)
            {
                switch (format.Value)
                {
                    case SimpleFieldFormat.Caps:
                        // ToTitleCase leaves words already in all capitals unchanged.
                        textValue = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textValue);
                        break;
                    case SimpleFieldFormat.FirstCap:
                        // Only the first character is raised, so "jOHN" becomes "JOHN".
                        textValue = char.ToUpper(textValue[0]) + textValue.Substring(1);
                        break;
                    case SimpleFieldFormat.Lower:
                        textValue = textValue.ToLower();
                        break;
                    case SimpleFieldFormat.Upper:
                        textValue = textValue.ToUpper();
                        break;
                }
            }

            return textValue;
        }

        /// <summary>
        /// An instance built here has no SimpleField, so setting its Name throws.
        /// </summary>
        public static SimpleMergeField Parse(string instruction)
        {
            return new SimpleMergeField(instruction);
        }
    }
}
