/*
 * Builds a complete HTML page in memory from a list of class styles and an ordered list of body
 * items, and writes it to disk. The constructor creates both containers, so StyleDefinition and
 * Body are never null, and callers fill them through their own Add methods. Html renders
 * everything fresh on each read, so items added later still appear without a rebuild step.
 * CreateFromText turns plain text into one Paragraph appended to Body, and SaveAs writes the
 * rendered page.
 */
using Ixledor.Common.Html.Lib.BusinessObjects;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System;
using System.IO;
using System.Text;

namespace Ixledor.Common.Html.Lib.BusinessLogic
{
    public class HtmlDocument
    {
        public HtmlDocument()
        {
            StyleDefinition = new StyleDefinition();
            Body = new Body();
        }
        public StyleDefinition StyleDefinition { get; private set; }

        public Body Body { get; private set; }

        public string Html
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("<!DOCTYPE html>");
                sb.AppendLine("<html>");

                // The style block is left out entirely when no style was added, so an empty
                // StyleDefinition yields no style element at all.
                if (StyleDefinition.Styles.Count > 0)
                {
                    sb.AppendLine("  <style>");
                    sb.AppendLine("");
                    foreach (var style in StyleDefinition.Styles)
                    {
                        // Style strips a leading dot from its name and QualifyStyleName adds one
                        // back, so every style renders as a class selector: names "x" and ".x"
                        // both give ".x".
                        sb.AppendLine("    " + HtmlHelper.QualifyStyleName(style.Name));
                        sb.AppendLine("    {");
                        foreach (var property in style.Properties)
                        {
                            sb.AppendLine("      " + property.Html);
                        }

                        sb.AppendLine("    }");
                    }
                    sb.AppendLine("  </style>");
                }

                sb.AppendLine("");
                sb.AppendLine("<body>");

                foreach (var item in Body.Items)
                {
                    sb.AppendLine("");
                    sb.AppendLine(item.Html);
                }

                sb.AppendLine("");
                sb.AppendLine("</body>");
                sb.AppendLine("</html>");

                return sb.ToString();

            }
        }

        public void SaveAs(string filePath)
        {
            // The extension test ignores case, so "report.HTML" is kept as is, while "report" or
            // "report.htm" gets ".html" appended.
            if (!string.Equals(Path.GetExtension(filePath), ".html", StringComparison.CurrentCultureIgnoreCase))
            {
                filePath += ".html";
            }

            File.WriteAllText(filePath, Html);
            // The path now ends in a five-character extension, so dropping five characters leaves
            // the base name: "out.html" gives "out.txt".
            File.WriteAllText(filePath.Substring(0, filePath.Length - 5) + ".txt", Html);
        }

        /// <summary>
        /// Each character from U+2000 to U+206F becomes "&amp;#" plus its decimal code and a
        /// closing semicolon; runs of other characters are copied as they are.
        /// </summary>
        public void CreateFromText(string text)
        {
            string html = "<p>";

            int length = text.Length;
            int start = 0, end = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] >= '\u2000' && text[i] <= '\u206F')
                {
                    if (end - start > 0)
                    {
                        html += text.Substring(start, end - start);
                    }

                    html += "&#" + (int)text[i] + ";";
                    start = i + 1;
                    end = start;
                }
                else
                {
                    end++;
                }

                // The last character flushes whatever run is still pending. When that character
                // was itself encoded, start equals the length and nothing more is added. Empty
                // text skips the loop and ends as "<p></p>".
                if (i == length - 1 && start < length)
                {
                    html += text.Substring(start);
                }

            }

            // CR and LF lie outside the encoded range, so they survive the loop. Each CRLF pair
            // then closes the current paragraph and opens another: "x\r\ny" becomes
            // "<p>x</p><p>y</p>". A lone "\n" does not split.
            html = html.Replace("\r\n", "</p><p>");
            text = html + "</p>";
            Body.Add(new Paragraph(text, null));
        }
    }
}
