/*
 * Reads and builds clipboard HTML text, which is a header carrying Version, StartHTML and EndHTML
 * offsets followed by an HTML document. Parse either reads that header with a regex, or wraps
 * input that is already bare HTML through CreateFromHtmlFragment. CreateFromHtmlFragment writes a
 * fixed-width header and feeds the result back through Parse. Html slices Input between the two
 * offsets, and DocumentManager lazily loads that slice for the image queries.
 */
using HtmlAgilityPack;
using Ixledor.Common.Lib.Extensions;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixledor.Common.Html.Lib
{
  public class ClipboardHtmlOutput
  {
    #region  Fields 

    private HtmlDocumentManager _documentManager;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Instances come only from Parse, directly or through CreateFromHtmlFragment.
    /// </summary>
    private ClipboardHtmlOutput()
    {
    }

    #endregion Constructors

    #region Properties

    private HtmlDocument Document => DocumentManager?.Document;

    /// <summary>
    /// Built on first access and cached; it stays null while Html is null, so ContainsImages then
    /// returns false and GetImageSource returns null.
    /// </summary>
    public HtmlDocumentManager DocumentManager
    {
      get
      {
        if (_documentManager == null)
        {
          if (Html == null)
          {
            return null;
          }
          _documentManager = new HtmlDocumentManager(Html);
        }
        return _documentManager;
      }
    }
    public string Html
    {
      get
      {
        // -1 is what IntegerParse returns for an empty StartHTML or EndHTML field.
        if (StartHtml == -1 || EndHtml == -1)
        {
          return null;
        }
        // Clamps the slice to the input: StartHtml 105 and EndHtml 300 on a 250-character input
        // take 145 characters instead of 195.
        int length = Math.Min(EndHtml - StartHtml, Input.Length - StartHtml);
        return Input.Substring(StartHtml, length);
      }
    }
    public string Input { get; private set; }
    public double Version { get; private set; }
    public int StartHtml { get; private set; }
    public int EndHtml { get; private set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// An empty regex group returns defaultValue; a literal "-1" also parses to -1, so both mean
    /// "no offset".
    /// </summary>
    private static int IntegerParse(string value, int defaultValue = -1)
    {
      if (string.IsNullOrWhiteSpace(value))
      {
        return defaultValue;
      }

      return int.Parse(value);
    }
    /// <summary>
    /// Works on a fresh manager over Html, so this instance and its cached DocumentManager stay as
    /// they were. Comments are removed first, which also drops the old fragment markers. Then the
    /// data-cke-saved-src copies are removed and images are embedded, and the trimmed body content
    /// is wrapped as a new clipboard document.
    /// </summary>
    public ClipboardHtmlOutput CreateAfterConvertToBase64EmbedImages(bool skipWebImages = true)
    {
      HtmlDocumentManager manager = new HtmlDocumentManager(Html);

      manager.RemoveComments();

      const string cidAttributeName = "data-cke-saved-src";
      manager.RemoveAttributes(cidAttributeName, $"//*[@{cidAttributeName}]");

      manager.ConvertToBase64EmbedImages(skipWebImages);

      string bodyHtml = manager.Document.DocumentNode.SelectSingleNode("//body").InnerHtml.Trim('\r', '\n');

      return CreateFromHtmlFragment(bodyHtml);
    }
    public static ClipboardHtmlOutput CreateFromHtmlFragment(string htmlFragment)
    {
      // Offsets count characters of the fixed text below. The header is 105 characters and the
      // html/body/StartFragment prefix adds 36 (141), while the closing suffix is 36, hence
      // EndFragment = EndHTML - 36. For an 8-character fragment, EndHTML is 185 and EndFragment is
      // 149.
      int startFragment = 141;

      int htmlFragmentLength = htmlFragment.Length;
      int endHtml = 177 + htmlFragmentLength;
      int endFragment = endHtml - 36;

      StringBuilder stringBuilder = new StringBuilder(endHtml);
      // D10 pads each number to ten digits, so the header length, and with it every offset above,
      // stays fixed.
      stringBuilder.Append(string.Format("Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\n", 105, endHtml));
      stringBuilder.Append(string.Format("StartFragment:{0:D10}\r\nEndFragment:{1:D10}\r\n", startFragment, endFragment));
      stringBuilder.Append("<html>\r\n<body>\r\n<!--StartFragment-->");
      stringBuilder.Append(htmlFragment);
      stringBuilder.Append("<!--EndFragment-->\r\n</body>\r\n</html>");

      string html = stringBuilder.ToString();
      // The built text starts with "Version:", so Parse takes the header branch and does not call
      // back into this method.
      return Parse(html);
    }
    public bool ContainsImages()
    {
      return Document?.DocumentNode.SelectSingleNode("//img") != null;
    }
    public byte[] GetImageBytes()
    {
      string imageSource = GetImageSource();

      return HtmlDocumentManager.GetImageBytes(imageSource);
    }
    public string GetImageSource()
    {
      // Only the first img in document order is considered.
      HtmlNode imgElement = Document?.DocumentNode.SelectSingleNode("//img");
      string srcAttributeValue = imgElement?.Attributes["src"]?.Value;
      // Decoded so entities such as &amp; in the attribute become plain characters before the
      // source is resolved.
      return srcAttributeValue?.HtmlDecode();
    }
    public static ClipboardHtmlOutput Parse(string input)
    {
      if (input == null)
      {
        return null;
      }
      input = input.Trim();
      // Bare HTML with no header is wrapped as a fragment; the trim lets surrounding whitespace
      // pass the < and > test.
      if (input.StartsWith("<") && input.EndsWith(">") && input.IsHtml())
      {
        return CreateFromHtmlFragment(input);
      }

      // Only Version, StartHTML and EndHTML are captured; the fragment offsets are not read by
      // this class.
      Match match = Regex.Match(input, @"Version:(?<version>[0-9]+(?:\.[0-9]*)?)\r\nStartHTML:(?<startH>[0-9]*|-1)?\r\nEndHTML:(?<endH>[0-9]*|-1)?\r\n");
      if (match.Success)
      {
        // The invariant culture makes "0.9" parse the same under any locale.
        return new ClipboardHtmlOutput
        {
          Input = input,
          Version = double.Parse(match.Groups["version"].Value, CultureInfo.InvariantCulture),
          StartHtml = IntegerParse(match.Groups["startH"].Value),
          EndHtml = IntegerParse(match.Groups["endH"].Value)
        };
      }

      // Input that is neither HTML nor headed by these lines yields null.
      return null;
    }

    #endregion Methods
  }
}
