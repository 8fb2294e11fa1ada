/*
 * Provides static helpers that build or adjust HTML fragments as strings: wrapping text in inline
 * tags, building links and image tags, converting between text and HTML, and adding or removing an
 * email signature. Signature insertion and removal work as a pair. InsertEmailSignature appends an
 * empty paragraph and a div with id "signature", and RemoveEmailSignature deletes that div and
 * then trims trailing empty paragraphs. The same empty-paragraph markup is ignored when two email
 * bodies are compared.
 */
using HtmlAgilityPack;
using Ixledor.Common.Html.Lib.BusinessLogic;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Mime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ixledor.Common.Html.Lib
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Shared by signature insertion, removal and comparison. Matching is on this exact text,
        /// so an empty paragraph written any other way is not treated as one.
        /// </summary>
        private const string EmptyParagraph = "<p>&nbsp;</p>";

        /// <summary>
        /// Adds a leading dot when it is missing, so "note" becomes ".note" while ".note" is
        /// unchanged; null and empty strings pass through.
        /// </summary>
        public static string QualifyStyleName(string className)
        {
            if (!string.IsNullOrEmpty(className) && className[0] != '.')
            {
                className = "." + className;
            }

            return className;
        }

        public static string TextToHtml(string text)
        {
            // Null is returned as null rather than being passed to the extension method.
            if (text == null)
            {
                return null;
            }

            return text.TextToHtml();
        }

        public static string HtmlToText(string html)
        {
            // Blank input gives an empty string, and text that IsHtml does not recognise as HTML
            // is returned unchanged.
            if (string.IsNullOrWhiteSpace(html))
            {
                return string.Empty;
            }

            if (!html.IsHtml())
            {
                return html;
            }

            // The content is wrapped in HTML and BODY tags when it has none, before
            // HtmlDocumentManager converts it.
            html = GetHtmlWithBodyTag(html);
            var doc = new HtmlDocumentManager(html);
            return doc.ConvertHtmlToText();
        }

        public static string CreateHtmlImageBase64Embed(byte[] bytes, string fileExtension)
        {
            // Without an extension, the file type is detected from the bytes themselves, and its
            // default extension is used to build the data URI.
            if (fileExtension == null)
            {
                fileExtension = MimeTypesHelper.GetFileType(bytes).DefaultFileExtension;
            }

            string data = HtmlDocumentManager.GetHtmlContentDataImageBase64(bytes, fileExtension);
            return $"<img src=\"{data}\"/>";
        }

        public static string CreateHtmlImage(Uri uri)
        {
            return string.Format("<img src=\"{0}\"/>", uri);
        }

        public static string InsertEmailSignature(string htmlContent, string htmlSignature)
        {
            // A null signature returns the content untouched, even when the content is null; an
            // empty signature still adds the block.
            if (htmlSignature == null)
            {
                return htmlContent;
            }

            try
            {
                var builder = new StringBuilder((htmlContent?.Length ?? 0) + htmlSignature.Length + 100);
                // Blank content is replaced by an empty paragraph so the signature does not open
                // the message. Content "<p>Hi</p>" gives "<p>Hi</p><p>&nbsp;</p><div
                // id="signature">…</div>".
                builder.Append(string.IsNullOrWhiteSpace(htmlContent) ? EmptyParagraph : htmlContent);
                builder.Append("<p>&nbsp;</p><div id=\"signature\">" + htmlSignature + "</div>");
                return builder.ToString();
            }
            catch (Exception exception)
            {
                // Any failure is logged and turned into an empty string rather than an exception.
                Log.Exception(exception);
                return "";
            }
        }

        public static string CreateHyperlink(string url, string name)
        {
            return $"<a href=\"{url}\">{name}</a>";
        }

        public static bool CompareEmailIgnoringEmptyParagraph(string htmlContent1, string htmlContent2)
        {
            // Both sides drop every exact empty paragraph, and null counts as empty, so null, ""
            // and "<p>&nbsp;</p>" all compare equal.
            htmlContent1 = htmlContent1?.Replace(EmptyParagraph, "") ?? "";
            htmlContent2 = htmlContent2?.Replace(EmptyParagraph, "") ?? "";

            return htmlContent1 == htmlContent2;
        }

        public static string GetHtmlWithBodyTag(string html)
        {
            // The test ignores case, so "<body>" and "<BODY>" both count as present.
            if (!html.Contains("<BODY>", StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format("<HTML><BODY>{0}</BODY></HTML>", html);
            }

            return html;
        }

        public static string RemoveEmailSignature(string htmlContent)
        {
            try
            {
                var doc = new HtmlDocumentManager(htmlContent);

                // When no signature div is found, the original content is returned unchanged and
                // no paragraphs are removed.
                if (!doc.RemoveNodes("//div[@id='signature']"))
                {
                    return htmlContent;
                }

                // Called twice, each time testing for the exact empty paragraph: one for the
                // paragraph InsertEmailSignature adds before the div, and one for the paragraph it
                // puts in place of blank content.
                doc.RemoveLastNode(outerHtml => outerHtml == EmptyParagraph);
                doc.RemoveLastNode(outerHtml => outerHtml == EmptyParagraph);

                string htmlContentToReturn = doc.InnerHtml;
                // Output that is only whitespace collapses to an empty string.
                return string.IsNullOrWhiteSpace(htmlContentToReturn) ? "" : htmlContentToReturn;
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                return "";
            }
        }

        /// <summary>
        /// The Wrap methods put text between the tags exactly as given, so any markup inside the
        /// text is kept as markup.
        /// </summary>
        public static string WrapBold(string text)
        {
            return $"<b>{text}</b>";
        }

        public static string WrapStrong(string text)
        {
            return $"<strong>{text}</strong>";
        }

        public static string WrapUnderline(string text)
        {
            return $"<u>{text}</u>";
        }

        public static string WrapStrike(string text)
        {
            return $"<strike>{text}</strike>";
        }

        public static string WrapMarked(string text)
        {
            return $"<mark>{text}</mark>";
        }

        public static string WrapSmall(string text)
        {
            return $"<small>{text}</small>";
        }

        public static string WrapDeleted(string text)
        {
            return $"<del>{text}</del>";
        }

        public static string WrapInserted(string text)
        {
            return $"<ins>{text}</ins>";
        }

        public static string WrapSuperscript(string text)
        {
            return $"<sup>{text}</sup>";
        }

        public static string WrapSubscript(string text)
        {
            return $"<sub>{text}</sub>";
        }

        public static string WrapEmphasised(string text)
        {
            return $"<em>{text}</em>";
        }

        public static string WrapItalic(string text)
        {
            return $"<i>{text}</i>";
        }

        /// <summary>
        /// When there are no properties, or they produce empty text, the style attribute is left
        /// out; otherwise the declarations, each followed by a space, fill the style attribute.
        /// </summary>
        public static string WrapSpan(string text, IEnumerable<BaseHtmlProperty> properties)
        {
            string propertiesText = GetPropertiesText(properties);
            return $"<span {(string.IsNullOrEmpty(propertiesText) ? "" : $" style=\"{propertiesText}\"")}>{text}</span>";
        }

        /// <summary>
        /// Joins the declarations in the same way as InlineStyle.Html, each followed by a space; a
        /// null sequence gives an empty string.
        /// </summary>
        private static string GetPropertiesText(IEnumerable<BaseHtmlProperty> properties)
        {
            if (properties == null)
            {
                return "";
            }

            string text = "";
            foreach (var property in properties)
            {
                text += property.Html + " ";
            }

            return text;
        }
    }
}
