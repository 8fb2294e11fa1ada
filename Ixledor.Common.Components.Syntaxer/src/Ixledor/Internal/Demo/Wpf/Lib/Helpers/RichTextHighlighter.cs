/*
 * Builds an RTF document in memory. Body fragments accumulate in _bodyText, and every read of
 * RichText rebuilds the header from DefaultFont and the colour list, then closes the outer group.
 * Colours are named entries whose list order sets their RTF index. The constructor adds seven, and
 * AddColour appends more. Callers turn a colour name into an index with ColourIndex and pass a
 * RichTextColour for it to AppendBody.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText;
using Ixledor.Common.Components.Syntaxer.Enums;

namespace Ixledor.Internal.Demo.Wpf.Lib.Helpers
{
   public class RichTextHighlighter
    {
        public const string RichTextBase = @"{\rtf1\ansi\deff0  {\colortbl;\red0\green0\blue0;\red255\green0\blue0;}This line is the default color\line \cf2 This line is red\line \cf1This line is the default color }";

        public string DefaultFont
        {
            get;
            set;
        }

        public string RichText
        {
            get {
                return BodyText;
            }
        }

        private string _bodyText = "";

        /// <summary>
        /// The colour table starts with an empty entry, so list position i is RTF colour index i +
        /// 1.
        /// </summary>
        private readonly List<RtfColourDefinition> _colours = new List<RtfColourDefinition>();

        private string _rtfHeader;

        public RichTextHighlighter()
        {
            AddCSharpColours();
        }

        private void CreateRtfHeader()
        {
            var sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\deff0 ");

            if (!string.IsNullOrEmpty(DefaultFont))
            {
                // Only font 0 is declared; the \deff0 already in the prefix makes it the default.
                sb.Append(string.Format(@"{{\fonttbl {{\f0 {0};}}}}", DefaultFont));
            }

            // colour header
           var colourHeader = _colours.Aggregate(@"{\colortbl;", (current, colour) => current + colour.Definition) + "}";
          // A line break follows the colour table, before the body text.
          sb.AppendLine(colourHeader);
            _rtfHeader = sb.ToString();
        }

        public void AddColour(byte red, byte green, byte blue, string name)
        {
            _colours.Add(new RtfColourDefinition(red, green, blue, name));
        }

        public void AddColour(byte red, byte green, byte blue)
        {
            // The name is the list count before adding, which is one less than the new entry's
            // ColourIndex. With the seven defaults, the first unnamed colour is named "7" and has
            // index 8.
            _colours.Add(new RtfColourDefinition(red, green, blue, _colours.Count.ToString(CultureInfo.InvariantCulture)));
        }

        public string Paragraph(string text)
        {
            return string.Format(@"{{\pard {0}\par}}", text);
        }

        private string Colour(string name)
        {
            // The first case-insensitive name match wins. An unknown name yields an empty string,
            // so no colour switch is written.
            for (int i = 0; i < _colours.Count; i++)
            {
                if (string.Equals(_colours[i].Name,name, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    return new RichTextColour(i+1).ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the RTF index of the first matching name, or 0 for an unknown name, which
        /// selects the empty first table entry.
        /// </summary>
        public int ColourIndex(string name)
        {
            for (int i = 0; i < _colours.Count; i++)
            {
                if (string.Equals(_colours[i].Name, name, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    return i+1;
                }
            }
            return 0;
        }

        public void AddCommandToken(RichTextCommandToken token)
        {
            switch (token)
            {
                case RichTextCommandToken.Tab:
                    _bodyText += @"\tab";
                    break;
                case RichTextCommandToken.NewLine:
                    _bodyText += @"\line";
                    break;
                default:
                    // Reached only for values outside the enum, such as a cast integer.
                    throw new System.ArgumentOutOfRangeException("token");
            }
        }

        private void AddCSharpColours()
        {
            _colours.Add(new RtfColourDefinition(0,0,0,"Default"));
            _colours.Add(new RtfColourDefinition(255,0,0,"Red"));
            _colours.Add(new RtfColourDefinition(163, 21, 21,"String"));
            _colours.Add(new RtfColourDefinition(0,0,255,"Token"));
            _colours.Add(new RtfColourDefinition(97, 179, 162, "StringReplaceIndex"));
            _colours.Add(new RtfColourDefinition(43, 145, 188, "ClassName"));
            _colours.Add(new RtfColourDefinition(0, 128, 52, "CommentText"));
        }

        /// <summary>
        /// Each call writes its own group, so the formats end at its closing brace. Formats are
        /// written through ToString in the order given, and text goes in unchanged; e.g.
        /// AppendBody("x", new RichTextFontSize(24)) appends {\fs24 x}.
        /// </summary>
        public void AppendBody(string text, params BaseRichTextProperty[] formats)
        {
            
            string formatText = "";
            foreach (var t in formats)
            {
                formatText += t.ToString();
            }
            _bodyText += "{" + formatText + text + "}";
        }

        private string BodyText
        {
            get
            {
                // The header is rebuilt on every read, so fonts and colours set after body text
                // are still included. The final brace closes the group the header opens.
                CreateRtfHeader();
                return _rtfHeader + _bodyText + "}";
            }
        }
    }
}
