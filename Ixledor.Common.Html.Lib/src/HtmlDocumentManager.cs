/*
 * Wraps one HtmlAgilityPack document and edits it in place through XPath-driven operations. These
 * move images between cid: references, data:image base64 URIs and web or file sources, strip
 * comments, attributes and remote links, merge nested or repeated formatting elements, combine
 * tables or documents, and flatten the body to text. Instance methods mutate Document, and results
 * are read back through InnerHtml, InnerText or OuterHtml. The static helpers build a manager from
 * a string, run one operation and return OuterHtml, or null for blank input. Cid names come from
 * an MD5 hash of the image bytes, so identical images share one cid.
 */
using HtmlAgilityPack;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Cryptography;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Mime;
using Ixledor.Common.Lib.Infrastructure.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixledor.Common.Html.Lib
{
  /// <summary>
  /// <see cref="https://html.spec.whatwg.org/multipage/embedded-content.html#embedded-content"/>
  /// </summary>
  public class HtmlDocumentManager
  {
    #region Fields

    /// <summary>
    /// Matches only the data URI prefix of the listed types. Callers drop the first m.Value.Length
    /// characters, which removes the prefix when the value begins with it:
    /// "data:image/png;base64,iVBOR..." loses its first 22 characters.
    /// </summary>
    private const string RegexEmbedImagePattern = "data:image/(jpeg|jfif|gif|png|bmp|tif|tiff);base64,";

    /// <summary>
    /// Captures the declaration block after a MsoNormal selector: "p.MsoNormal {margin:0cm}" yields
    /// "margin:0cm". At least one whitespace character must separate MsoNormal and the brace.
    /// </summary>
    private const string RegexMsoNormalStylePattern = @"MsoNormal\s+\{([^}]*)\}";

    #endregion Fields
    #region Constructors

    /// <summary>
    /// OptionWriteEmptyNodes makes empty elements serialize in closed form when OuterHtml or
    /// InnerHtml is read.
    /// </summary>
    public HtmlDocumentManager(string htmlContent)
    {
      Document = new HtmlDocument
      {
        OptionWriteEmptyNodes = true
      };
      Document.LoadHtml(htmlContent);
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Reassigned inside ConvertToBase64EmbedImage, hence the private setter.
    /// </summary>
    internal HtmlDocument Document { get; private set; }

    private HtmlNode DocumentNode => Document.DocumentNode;
    public string InnerHtml => Document.DocumentNode.InnerHtml;
    public string InnerText => Document.DocumentNode.InnerText;
    public string OuterHtml => Document.DocumentNode.OuterHtml;

    #endregion Properties

    #region Methods

    /// <summary>
    /// Merges a semicolon-separated value, mainly a style, into an attribute. A new attribute gets
    /// the trimmed value as is. An existing one gets it appended with semicolons: "color: red;"
    /// plus "font-weight:bold" becomes "color: red;font-weight:bold;".
    /// </summary>
    private void AddAttribute(HtmlNode htmlNode, string attributeName, string attributeValue)
    {
      attributeValue = attributeValue.Trim().Trim(';');

      if (!htmlNode.Attributes.Contains(attributeName))
      {
        htmlNode.Attributes.Add(attributeName, attributeValue);
      }
      else
      {
        string tempValue = htmlNode.Attributes[attributeName].Value.Trim().TrimEnd(';');
        // Spaces are ignored and this is a containment test, so "color:red" is skipped when
        // "color: red" is already present, and so is any value that appears inside the existing
        // text.
        if (!tempValue.Replace(" ", "").ContainsNeutral(attributeValue.Replace(" ", "")))
        {
          htmlNode.Attributes[attributeName].Value = $"{tempValue};{attributeValue};";
        }
      }
    }
    /// <summary>
    /// The first bytes stored under a cid win, so a repeated image adds one entry only.
    /// </summary>
    private void AddCidImage(IDictionary<string, byte[]> cidImages, string cid, byte[] bytes)
    {
      if (!cidImages.ContainsKey(cid))
      {
        cidImages.Add(cid, bytes);
      }
    }
    /// <summary>
    /// Replaces an img's src with a base64 data URI built from cid bytes, a downloaded
    /// http/https/ftp resource or a local file. Setting srcAttribute to null marks failure. The
    /// early returns still pass through finally, which rewrites src on success and removes the
    /// whole img otherwise.
    /// </summary>
    private void ConvertToBase64EmbedImage(HtmlNode htmlImage, IDictionary<string, byte[]> cidImages = null)
    {
      byte[] imageBytes = null;
      HtmlAttribute srcAttribute = htmlImage.Attributes["src"];
      try
      {
        // An img without a src has a null srcAttribute, throws here and ends in the catch, so it
        // is removed just like a blank src.
        if (string.IsNullOrWhiteSpace(srcAttribute.Value))
        {
          srcAttribute = null;
          return;
        }
        // With no dictionary, cid: values fall to the Uri branch below, whose scheme matches none
        // of the cases, so the image is removed. An unknown cid also leaves imageBytes null.
        if (cidImages != null && srcAttribute.Value.StartsWith("cid:", StringComparison.InvariantCultureIgnoreCase))
        {
          string cid = srcAttribute.Value.Substring(4).Trim();
          if (cidImages.ContainsKey(cid))
          {
            imageBytes = cidImages[cid];
          }
        }
        else
        {
          // A relative path makes this throw, which the catch logs before the image is removed.
          Uri srcAttributeValue = new Uri(srcAttribute.Value);
          if (srcAttributeValue.Scheme == "http" || srcAttributeValue.Scheme == "https" || srcAttributeValue.Scheme == "ftp")
          {
            using (WebClient webClient = new WebClient())
            {
              imageBytes = webClient.DownloadData(srcAttribute.Value);
            }
          }
          else if (srcAttributeValue.Scheme == "file")
          {
            if (File.Exists(srcAttributeValue.LocalPath))
            {
              imageBytes = FileIoHelper.GetBytesFromFile(srcAttributeValue.LocalPath);
            }
          }
        }
        // A missing file, unmatched scheme or unknown cid all reach this point with no bytes.
        if (imageBytes == null)
        {
          srcAttribute = null;
          return;
        }
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        srcAttribute = null;
      }
      finally
      {
        // srcAttribute is non-null only when imageBytes was filled.
        if (srcAttribute != null)
        {
          // The file type is sniffed from the bytes rather than taken from the source name;
          // GetHtmlContentDataImageBase64 decides which extensions get a data URI prefix.
          string fileExtension = MimeTypesHelper.GetFileType(imageBytes).DefaultFileExtension;

          srcAttribute.Value = GetHtmlContentDataImageBase64(imageBytes, fileExtension);
        }
        else
        {
          htmlImage.Remove();
          Document = htmlImage.OwnerDocument;
        }
      }
    }
    /// <summary>
    /// Points the img at cid:&lt;cid&gt; and mirrors the cid into name when that attribute exists.
    /// </summary>
    private void ConvertBase64EmbedImageToCidImage(HtmlNode htmlImage, string cid)
    {
      // src="data:image/png;base64,
      // src="cid:..."
      htmlImage.Attributes["src"].Value = $"cid:{cid}";
      if (htmlImage.Attributes["name"] != null)
      {
        htmlImage.Attributes["name"].Value = cid;
      }
      // alt is replaced only when it already held a cid: reference, so real alternate text is
      // kept; the new alt is the bare cid without the prefix.
      if (htmlImage.Attributes["alt"] != null && htmlImage.Attributes["alt"].Value.StartsWith("cid:", StringComparison.InvariantCultureIgnoreCase))
      {
        htmlImage.Attributes["alt"].Value = cid;
      }
    }
    /// <summary>
    /// Passes each matched node's attribute value through the function. A blank result deletes the
    /// attribute; any other result is stored trimmed. Matched nodes lacking the attribute are
    /// skipped.
    /// </summary>
    private void ReplaceAttributes(string attributeName, string querystring, Func<string, string> funcAttributeValue)
    {
      HtmlNodeCollection aNodes = Document.DocumentNode.SelectNodes(querystring);
      if (aNodes != null)
      {
        foreach (HtmlNode nodeA in aNodes)
        {
          if (nodeA.Attributes[attributeName] != null)
          {
            string attributeNewValue = funcAttributeValue(nodeA.Attributes[attributeName].Value);
            if (string.IsNullOrWhiteSpace(attributeNewValue))
            {
              nodeA.Attributes.Remove(attributeName);
              continue;
            }

            // Set updated a href
            nodeA.Attributes[attributeName].Value = attributeNewValue.Trim();
          }
        }
      }
    }
    /// <summary>
    /// XPath contains() is a substring test, so class="MsoNormal" becomes blank and is removed,
    /// while "MsoNormal x" becomes " x" and is stored as "x".
    /// </summary>
    private void RemoveMsoNormalClassAttributes()
    {
      string xpath = "//*[contains(@class, 'MsoNormal')]";
      ReplaceAttributes("class", xpath, v => v.Replace("MsoNormal", ""));
    }
    private void ConvertToAbsolutePath(string path, string tagName, string[] attributeNames)
    {
      path = Path.GetDirectoryName(path);
      if (path == null)
      {
        throw new ArgumentNullException(nameof(path));
      }
      Uri uri = new Uri(path);
      path = uri.AbsoluteUri;

      foreach (string attributeName in attributeNames)
      {
        // Selects only non-empty values not already starting with one of the four absolute
        // schemes; the starts-with tests are case-sensitive.
        string xpath = $"//{tagName}[string-length(@{attributeName})>0 and not(starts-with(@{attributeName}, 'file://') or starts-with(@{attributeName}, 'http://') or starts-with(@{attributeName}, 'https://') or starts-with(@{attributeName}, 'ftp://'))]";

        ReplaceAttributes(attributeName, xpath, v => $"{path}/{v}");
      }
    }

    /// <summary>
    /// Merges through AddAttribute on every match; an xpath that matches nothing leaves the
    /// document unchanged.
    /// </summary>
    public void AddAttributes(string attributeName, string attributeValue, string xpath)
    {
      HtmlNodeCollection nodes = Document.DocumentNode.SelectNodes(xpath);
      if (nodes != null)
      {
        foreach (HtmlNode htmlNode in nodes)
        {
          AddAttribute(htmlNode, attributeName, attributeValue);
        }
      }
    }
    /// <summary>
    /// The element name becomes the XPath "//element", so every such element gets the style merged
    /// in.
    /// </summary>
    public void ApplyInlineStyle(string element, string inlineStyle)
    {
      ApplyInlineStyle(new Dictionary<string, string>() {
        { element, inlineStyle }
      });
    }
    /// <summary>
    /// Keys are element names and values are style text, merged in dictionary enumeration order.
    /// </summary>
    public void ApplyInlineStyle(IDictionary<string, string> inlineStyles)
    {
      foreach (KeyValuePair<string, string> keyValuePair in inlineStyles)
      {
        AddAttributes("style", keyValuePair.Value, $"//{keyValuePair.Key}");
      }
    }
    /// <summary>
    /// Reads the first /html/head/style and takes the first MsoNormal block from it. Declarations
    /// starting with "mso-" are dropped and the remaining ones become the style of a div wrapping
    /// htmlBodyContent.
    /// </summary>
    public static string ApplyMsoNormalStyle(HtmlDocumentManager manager, string htmlBodyContent)
    {
      string inlineStyle = "";

      string htmlStyleContent = manager.DocumentNode.SelectSingleNode("/html/head/style")?.InnerHtml ?? string.Empty;

      Regex mNrex = new Regex(RegexMsoNormalStylePattern, RegexOptions.IgnoreCase);

      // The match object returned by the Match call will contain
      // information about the match
      Match mNmatch = mNrex.Match(htmlStyleContent);
      if (mNmatch.Success)
      {
        // Tabs, line breaks and semicolons all split:
        // "\n\tmargin:0cm;\n\tmso-pagination:none;\n\tfont-size:11pt;" becomes "margin:0cm;
        // font-size:11pt". An entry with leading spaces before "mso-" is not filtered.
        IEnumerable<string> splits = mNmatch.Groups[1].Value.Split(new[] { '\t', '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries).Where(i => !i.StartsWith("mso-"));
        inlineStyle = string.Join("; ", splits);
      }

      // No match gives an empty style, and a null body gives an empty div.
      htmlBodyContent = $"<div style='{inlineStyle}'>{htmlBodyContent}</div>";

      return htmlBodyContent;
    }
    /// <summary>
    /// Moves the children of every tbody after the first into the first one and returns the first
    /// table's OuterHtml. The result is null when there is no table or no table/tbody.
    /// </summary>
    public string CombineHtmlTables()
    {
      // table is the first node, if exists.
      HtmlNode tableNode = Document.DocumentNode.SelectSingleNode("//table");
      if (tableNode == null)
      {
        return null;
      }

      // This selects tbody elements under any table, so rows from later tables are gathered into
      // the first table.
      HtmlNodeCollection tbodyNodes = Document.DocumentNode.SelectNodes("//table/tbody");
      if (tbodyNodes != null)
      {
        HtmlNode firstTbody = tbodyNodes.First();
        foreach (HtmlNode tbodyNode in tbodyNodes.Skip(1))
        {
          foreach (HtmlNode htmlNode in tbodyNode.ChildNodes.ToList())
          {
            // Children with blank InnerText, such as whitespace text or empty rows, are not moved.
            if (!string.IsNullOrWhiteSpace(htmlNode.InnerText))
            {
              firstTbody.ChildNodes.Add(htmlNode);
            }
          }
        }
        return tableNode.OuterHtml;
      }

      return null;
    }
    /// <summary>
    /// cidItems is a caller-owned cache keyed by the full data URI and is updated by this call. An
    /// image seen before reuses its cached cid but is not added to the returned dictionary again,
    /// so the result holds only images first met in this call.
    /// </summary>
    public IDictionary<string, byte[]> ConvertBase64EmbedImagesToCidImages(IDictionary<string, CidItem> cidItems)
    {
      Dictionary<string, byte[]> result = new Dictionary<string, byte[]>();

      string xpath = "//img[(starts-with(@src, 'data:image/'))]";
      HtmlNodeCollection htmlImages = Document.DocumentNode.SelectNodes(xpath);
      if (htmlImages != null)
      {
        Regex regex = new Regex(RegexEmbedImagePattern, RegexOptions.IgnoreCase);

        foreach (HtmlNode node in htmlImages)
        {
          // src="data:image/png;base64,
          string imageDataAttributeValue = node.Attributes["src"].Value;

          CidItem cidItem;
          // Cid format is "Image_<hex MD5 of bytes>.<sniffed extension>". Sources outside the
          // pattern's types are never cached, so the lookup below fails and the img keeps its data
          // URI.
          if (!cidItems.ContainsKey(imageDataAttributeValue))
          {
            Match m = regex.Match(imageDataAttributeValue);
            if (m.Success)
            {
              byte[] imageBytes = StringExtension.FromBase64StringToBytes(imageDataAttributeValue.Substring(m.Value.Length));
              string fileExtension = MimeTypesHelper.GetFileType(imageBytes).DefaultFileExtension;
              string hashName = HashHelper.CreateMd5(imageBytes).ToHexadecimalString(false);
              string cid = $"Image_{hashName}.{fileExtension}";
              cidItems.Add(imageDataAttributeValue, new CidItem
              {
                Bytes = imageBytes,
                Cid = cid
              });

              AddCidImage(result, cid, imageBytes);
            }
          }
          // Fetching after the insert lets new and cached sources share one rewrite path.
          if (!cidItems.TryGetValue(imageDataAttributeValue, out cidItem))
          {
            continue;
          }
          ConvertBase64EmbedImageToCidImage(node, cidItem.Cid);
        }
      }
      return result;
    }
    /// <summary>
    /// Same conversion without a cache: every matching image is decoded, and identical bytes give
    /// the same cid and a single result entry, while each img is still rewritten.
    /// </summary>
    public IDictionary<string, byte[]> ConvertBase64EmbedImagesToCidImages()
    {
      Dictionary<string, byte[]> result = new Dictionary<string, byte[]>();

      string xpath = "//img[(starts-with(@src, 'data:image/'))]";
      HtmlNodeCollection htmlImages = Document.DocumentNode.SelectNodes(xpath);
      if (htmlImages != null)
      {
        Regex regex = new Regex(RegexEmbedImagePattern, RegexOptions.IgnoreCase);

        foreach (HtmlNode node in htmlImages)
        {
          // src="data:image/png;base64,
          string imageDataAttributeValue = node.Attributes["src"].Value;

          Match m = regex.Match(imageDataAttributeValue);
          if (m.Success)
          {
            byte[] imageBytes = StringExtension.FromBase64StringToBytes(imageDataAttributeValue.Substring(m.Value.Length));
            // Payloads that decode to nothing stay as data URIs.
            if (imageBytes == null || imageBytes.Length == 0)
            {
              continue;
            }
            string fileExtension = MimeTypesHelper.GetFileType(imageBytes).DefaultFileExtension;
            string hashName = HashHelper.CreateMd5(imageBytes).ToHexadecimalString(false);
            string cid = $"Image_{hashName}.{fileExtension}";

            AddCidImage(result, cid, imageBytes);

            ConvertBase64EmbedImageToCidImage(node, cid);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Each cid: image is resolved by the text after "cid:", trimmed, as the key;
    /// "cid:Image_ab.png" looks up "Image_ab.png". Unresolved images are removed. Protected mode
    /// runs afterwards, and the whole document is returned.
    /// </summary>
    public string ConvertCidImagesToBase64EmbedImages(IDictionary<string, byte[]> cidImages, bool isProtectedMode)
    {
      string xpath = "//img[starts-with(@src, 'cid:')]";
      HtmlNodeCollection htmlImages = Document.DocumentNode.SelectNodes(xpath);
      if (htmlImages != null)
      {
        foreach (HtmlNode node in htmlImages)
        {
          // src="cid:image19184a8918b0684e249beb4ec156e049.jpg@06684F75.E7D3042A"
          // src="data:image/jpeg;base64,..
          ConvertToBase64EmbedImage(node, cidImages);
        }
      }

      if (isProtectedMode)
      {
        ProtectedMode();
      }
      return OuterHtml;
    }
    /// <summary>
    /// Flattens the body in document order. Each &lt;p&gt; after the first starts a new line, and
    /// any other element requests one space before the next text, with each text node trimmed.
    /// "&lt;p&gt;Hi &lt;b&gt;there&lt;/b&gt;&lt;/p&gt;&lt;p&gt;Bye&lt;/p&gt;" gives "Hi there", a
    /// line break, then "Bye".
    /// </summary>
    public string ConvertHtmlToText()
    {
      StringBuilder sb = new StringBuilder();
      HtmlNode body = DocumentNode.SelectSingleNode("/html/body");
      bool hasParagraph = false;
      bool hasBreakLine = false;

      if (body == null)
      {
        return string.Empty;
      }
      // body itself is a non-p element, so the first text gets a leading space that the final Trim
      // removes.
      foreach (HtmlNode node in body.DescendantsAndSelf())
      {
        if (node.NodeType == HtmlNodeType.Element)
        {
          if (node.Name == "p")
          {
            if (hasParagraph)
            {
              sb.AppendLine(string.Empty);
            }
            hasBreakLine = false;
            hasParagraph = true;
          }
          else
          {
            hasBreakLine = true;
          }
        }
        // Whitespace-only text is not skipped, so it still consumes a pending space.
        if (node.NodeType == HtmlNodeType.Text)
        {
          // this is a Text node.
          string resultLine = node.InnerText;
          if (string.IsNullOrEmpty(resultLine))
          {
            continue;
          }
          if (hasBreakLine)
          {
            sb.Append(" ");
            hasBreakLine = false;
          }
          sb.Append(resultLine.Trim());
        }
      }
      // Entities are decoded only after joining, so the per-node trims do not see them as
      // whitespace.
      return sb.ToString().HtmlDecode().Trim();
    }
    /// <summary>
    /// Embeds every img whose src is not already a data URI. Imgs without src, and cid: images with
    /// no dictionary to resolve them, are removed by ConvertToBase64EmbedImage.
    /// </summary>
    public void ConvertToBase64EmbedImages(bool skipWebImages = true)
    {
      // With skipWebImages, http/https/ftp images are left as links and nothing is downloaded.
      string xpath = skipWebImages
                       ? "//img[not(starts-with(@src, 'data:image/') or starts-with(@src, 'http://') or starts-with(@src, 'https://') or starts-with(@src, 'ftp://'))]"
                       : "//img[not(starts-with(@src, 'data:image/'))]";
      HtmlNodeCollection htmlImages = Document.DocumentNode.SelectNodes(xpath);
      if (htmlImages != null)
      {
        foreach (HtmlNode node in htmlImages)
        {
          // src="cid:image19184a8918b0684e249beb4ec156e049.jpg@06684F75.E7D3042A"
          // src="data:image/jpeg;base64,..
          ConvertToBase64EmbedImage(node);
        }
      }
    }
    /// <summary>
    /// "//li[1]/span[1]" picks the first span of each list's first item. That span's style is
    /// merged into the grandparent, so in &lt;ul&gt;&lt;li&gt;&lt;span style="font-size:10pt"&gt;
    /// the ul gets font-size:10pt.
    /// </summary>
    public void FixListStyle()
    {
      HtmlNodeCollection nodes = Document.DocumentNode.SelectNodes("//li[1]/span[1]");
      if (nodes != null)
      {
        foreach (HtmlNode htmlNode in nodes)
        {
          string attributeValue = htmlNode.Attributes["style"]?.Value;
          if (attributeValue == null)
          {
            continue;
          }
          // Assumes the li has a parent, which holds for a span selected through the li path.
          AddAttribute(htmlNode.ParentNode.ParentNode, "style", attributeValue);
        }
      }
    }
    /// <summary>
    /// Pass one folds an element that is the only child node of a same-named parent into that
    /// parent, merging its style first. &lt;span style="a"&gt;&lt;span
    /// style="b"&gt;x&lt;/span&gt;&lt;/span&gt; becomes &lt;span style="a;b;"&gt;x&lt;/span&gt;.
    /// Pass two merges adjacent same-named siblings whose opening tags are textually identical.
    /// </summary>
    public void MergeNodes(string elementName)
    {
      const string xpathFormat = "//{0}/{0}[1]";
      string xpath = string.Format(xpathFormat, elementName);
      HtmlNodeCollection lastChildFirstNodes = Document.DocumentNode.SelectNodes(xpath);
      if (lastChildFirstNodes != null)
      {
        // Reversed so inner nodes go first: in a three-level chain the middle span absorbs the
        // inner one before the outer absorbs the middle.
        foreach (HtmlNode firstChildNode in lastChildFirstNodes.Reverse())
        {
          // Any sibling, including text, keeps the nested element intact.
          if (firstChildNode.ParentNode.ChildNodes.Count == 1)
          {
            HtmlNode oldNode = firstChildNode;
            HtmlNode newNode = firstChildNode.ParentNode;

            if (oldNode.Attributes.Contains("style"))
            {
              string attributeValue = oldNode.Attributes["style"].Value;
              AddAttribute(newNode, "style", attributeValue);
            }

            foreach (HtmlNode childNode in oldNode.ChildNodes)
            {
              newNode.AppendChild(childNode);
            }
            oldNode.Remove();
          }
        }

        // Pass two groups every remaining element by parent; only parents with two or more such
        // children are examined.
        xpath = $"//{elementName}";
        lastChildFirstNodes = Document.DocumentNode.SelectNodes(xpath);
        if (lastChildFirstNodes != null)
        {
          IEnumerable<IGrouping<HtmlNode, HtmlNode>> firstChildNodeGroup = lastChildFirstNodes.ToLookup(i => i.ParentNode);

          foreach (IGrouping<HtmlNode, HtmlNode> group in firstChildNodeGroup)
          {
            if (group.Count() > 1)
            {
              HtmlNode firstNode = group.First();
              HtmlNode siblingNode = firstNode.NextSibling;

              // Opening tags are compared as text up to the first '>', so attribute order and
              // quoting must match. <span style="x">a</span><span style="x">b</span> becomes one
              // span holding "ab".
              string ownerHtmlNode = firstNode.OuterHtml.Split('>')[0];
              string siblingHtmlNode = siblingNode?.OuterHtml.Split('>')[0];

              while (ownerHtmlNode == siblingHtmlNode)
              {
                foreach (HtmlNode childNode in siblingNode.ChildNodes)
                {
                  firstNode.AppendChild(childNode);
                }

                HtmlNode oldNode = siblingNode;

                // next node
                siblingNode = siblingNode.NextSibling;
                // One whitespace text node between later siblings is stepped over; merging stops
                // at the first sibling with a different opening tag.
                if (siblingNode?.Name == "#text" && string.IsNullOrWhiteSpace(siblingNode.InnerText))
                {
                  siblingNode = siblingNode.NextSibling;
                }
                siblingHtmlNode = siblingNode?.OuterHtml.Split('>')[0];

                oldNode.Remove();
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Order is span, strong, em, then u, each through both MergeNodes passes.
    /// </summary>
    public void MergeSpanAndTextFormatting()
    {
      MergeNodes("span");
      MergeNodes("strong");
      MergeNodes("em");
      MergeNodes("u");
    }
    /// <summary>
    /// Drops absolute http/https/ftp src and href attributes and every onclick while keeping the
    /// elements; data:, cid: and relative references stay.
    /// </summary>
    public void ProtectedMode()
    {
      RemoveAttributes("src", "//*[starts-with(@src, 'http://') or starts-with(@src, 'https://') or starts-with(@src, 'ftp://')]");
      RemoveAttributes("href", "//*[starts-with(@href, 'http://') or starts-with(@href, 'https://') or starts-with(@href, 'ftp://')]");
      RemoveAttributes("onclick", "//*[@onclick]");
    }
    /// <summary>
    /// The xpath must select only nodes that carry the attribute, since Attributes[attributeName]
    /// is null otherwise.
    /// </summary>
    public void RemoveAttributes(string attributeName, string xpath)
    {
      HtmlNodeCollection nodes = Document.DocumentNode.SelectNodes(xpath);
      if (nodes != null)
      {
        foreach (HtmlNode htmlNode in nodes)
        {
          htmlNode.Attributes[attributeName].Remove();
        }
      }
    }
    /// <summary>
    /// Matches every comment node, including fragment markers such as &lt;!--StartFragment--&gt;.
    /// </summary>
    public void RemoveComments()
    {
      RemoveNodes("//comment()");
    }
    /// <summary>
    /// Acts only on the document node's first top-level child, which may be a doctype, text or
    /// element. The predicate sees its OuterHtml, and a null predicate removes it unconditionally.
    /// </summary>
    public void RemoveFirstNode(Func<string, bool> outerHtmlPredicate = null)
    {
      // select the first node in the collection
      HtmlNode node = Document.DocumentNode.FirstChild;
      if (node == null)
      {
        return;
      }

      if (outerHtmlPredicate == null || outerHtmlPredicate(node.OuterHtml))
      {
        // remove it
        node.Remove();
      }
    }
    /// <summary>
    /// Same rule as RemoveFirstNode, applied to the last top-level child.
    /// </summary>
    public void RemoveLastNode(Func<string, bool> outerHtmlPredicate = null)
    {
      // select the last node in the collection
      HtmlNode node = Document.DocumentNode.LastChild;
      if (node == null)
      {
        return;
      }

      if (outerHtmlPredicate == null || outerHtmlPredicate(node.OuterHtml))
      {
        // remove it
        node.Remove();
      }
    }
    /// <summary>
    /// Returns whether anything matched, not how many nodes were removed.
    /// </summary>
    public bool RemoveNodes(string xpath)
    {
      HtmlNodeCollection nodes = Document.DocumentNode.SelectNodes(xpath);
      if (nodes != null)
      {
        foreach (HtmlNode htmlNode in nodes)
        {
          htmlNode.Remove();
        }
        return true;
      }

      return false;
    }
    /// <summary>
    /// Lists are wrapped in separate passes, ol first, so nested lists each get their own div.
    /// </summary>
    public void WrapListIntoDiv()
    {
      WrapNodes("<div style=\"margin: 1em 0em;\">", "//ol");
      WrapNodes("<div style=\"margin: 1em 0em;\">", "//ul");
    }
    /// <summary>
    /// wrapElementHtml must parse to a single element. Each match takes the new element's place
    /// under its parent and is then moved inside it.
    /// </summary>
    public void WrapNodes(string wrapElementHtml, string xpath)
    {
      HtmlNodeCollection nodes = Document.DocumentNode.SelectNodes(xpath);
      if (nodes != null)
      {
        foreach (HtmlNode htmlNode in nodes)
        {

          HtmlNode wrapNode = HtmlNode.CreateNode(wrapElementHtml);

          HtmlNode pNode = htmlNode.ParentNode;

          // Replace P with the DIV        
          pNode.ReplaceChild(wrapNode, htmlNode);

          // Remove list node        
          htmlNode.Remove();

          // Append DIV with the fragment        
          wrapNode.AppendChild(htmlNode);
        }
      }
    }

    /// <summary>
    /// Both strings must parse with /html/head and /html/body present, since the overload below
    /// dereferences them.
    /// </summary>
    public static string CombineHtml(string htmlContent1, string htmlContent2)
    {
      return CombineHtml(new HtmlDocumentManager(htmlContent1), new HtmlDocumentManager(htmlContent2));
    }
    /// <summary>
    /// The head and body children of the second document are appended to the first, which is
    /// mutated; its OuterHtml is returned.
    /// </summary>
    public static string CombineHtml(HtmlDocumentManager documentManager1, HtmlDocumentManager documentManager2)
    {
      HtmlNode htmlNode1 = documentManager1.DocumentNode.SelectSingleNode("/html/head");
      foreach (HtmlNode node in documentManager2.DocumentNode.SelectSingleNode("/html/head").ChildNodes)
      {
        htmlNode1.AppendChild(node);
      }

      htmlNode1 = documentManager1.DocumentNode.SelectSingleNode("/html/body");
      foreach (HtmlNode node in documentManager2.DocumentNode.SelectSingleNode("/html/body").ChildNodes)
      {
        htmlNode1.AppendChild(node);
      }

      return documentManager1.OuterHtml;
    }
    /// <summary>
    /// Blank input gives null; input with no table or tbody comes back unchanged.
    /// </summary>
    public static string CombineHtmlTables(string htmlContent)
    {
      if (string.IsNullOrWhiteSpace(htmlContent))
      {
        return null;
      }

      HtmlDocumentManager manager = new HtmlDocumentManager(htmlContent);

      // The null from the instance method means nothing was combined.
      return manager.CombineHtmlTables() ?? htmlContent;
    }
    /// <summary>
    /// Blank input gives null instead of an empty document.
    /// </summary>
    public static string ConvertCidImagesToBase64EmbedImages(string htmlContent, IDictionary<string, byte[]> cidImages, bool isProtectedMode)
    {
      if (string.IsNullOrWhiteSpace(htmlContent))
      {
        return null;
      }

      HtmlDocumentManager manager = new HtmlDocumentManager(htmlContent);
      return manager.ConvertCidImagesToBase64EmbedImages(cidImages, isProtectedMode);
    }
    /// <summary>
    /// Blank input gives null; otherwise the whole document after embedding is returned.
    /// </summary>
    public static string ConvertToBase64EmbedImages(string htmlContent, bool skipWebImages = true)
    {
      if (string.IsNullOrWhiteSpace(htmlContent))
      {
        return null;
      }

      HtmlDocumentManager manager = new HtmlDocumentManager(htmlContent);
      manager.ConvertToBase64EmbedImages(skipWebImages);
      return manager.OuterHtml;
    }
    /// <summary>
    /// Builds a data URI from bytes and an extension. Bytes {1,2,3} with "png" give
    /// "data:image/png;base64,AQID". Null data or an extension outside the switch gives null.
    /// </summary>
    public static string GetHtmlContentDataImageBase64(byte[] data, string fileExtension)
    {
      if (data == null)
      {
        return null;
      }

      // A leading dot is accepted, so ".jpg" maps like "jpg"; the comparison is case-sensitive, so
      // "PNG" returns null.
      fileExtension = fileExtension.TrimStart('.');
      string result;
      switch (fileExtension)
      {
        case "jfif":
          result = "data:image/jfif;base64,";
          break;
        case "jpeg":
          result = "data:image/jpeg;base64,";
          break;
        case "jpg":
          result = "data:image/jpeg;base64,";
          break;
        case "gif":
          result = "data:image/gif;base64,";
          break;
        case "png":
          result = "data:image/png;base64,";
          break;
        case "bmp":
          result = "data:image/bmp;base64,";
          break;
        case "tiff":
          result = "data:image/tiff;base64,";
          break;
        case "tif":
          result = "data:image/tiff;base64,";
          break;
        default:
          return null;
      }

      result += Convert.ToBase64String(data);
      return result;
    }
    public static byte[] GetImageBytes(string imageSource, bool onlyEmbedImage = false)
    {
      if (string.IsNullOrWhiteSpace(imageSource))
      {
        return null;
      }

      byte[] imageBytes = null;
      Regex regex = new Regex(RegexEmbedImagePattern, RegexOptions.IgnoreCase);

      Match m = regex.Match(imageSource);
      if (m.Success)
      {
        imageSource = imageSource.Substring(m.Value.Length);
        imageBytes = StringExtension.FromBase64StringToBytes(imageSource);
      }
      else if (!onlyEmbedImage)
      {
        // Requires an absolute URI; a relative source throws here, outside any catch.
        Uri uri = new Uri(imageSource);
        if (uri.Scheme == "http" || uri.Scheme == "https" || uri.Scheme == "ftp")
        {
          try
          {
            // Blocks on the resolved client's async calls; any failure is logged and yields null.
            imageBytes = IoC.Resolve<IIxledorHttpClientWrapper>().GetAsync(uri).Result.Content.ReadAsByteArrayAsync().Result;
          }
          catch (Exception ex)
          {
            Log.Exception(ex);
            imageBytes = null;
          }
        }
        else if (imageSource.StartsWith("file://"))
        {
          // The file is read without a prior existence check.
          imageBytes = FileIoHelper.GetBytesFromFile(uri.LocalPath);
        }
      }

      return imageBytes;
    }
    /// <summary>
    /// Turns a signature HTML file into a styled body fragment. A missing file or any exception
    /// during processing gives null.
    /// </summary>
    public static string ReadOutlookSignatureBody(string signatureFile)
    {
      if ((File.Exists(signatureFile)) == false)
      {
        return null;
      }
      try
      {
        // The file is read with code page 1252 rather than being detected from its contents.
        string signatureContent = File.ReadAllText(signatureFile, Encoding.GetEncoding(1252));
        HtmlDocumentManager manager = new HtmlDocumentManager(signatureContent);

        manager.RemoveComments();

        // Must precede embedding so relative image paths become file URIs that
        // ConvertToBase64EmbedImages can read from disk.
        manager.ConvertToAbsolutePath(signatureFile, "img", new[] { "src" });
        manager.ConvertToBase64EmbedImages();

        manager.RemoveMsoNormalClassAttributes();

        // The MsoNormal classes were stripped above, but the head style is still read afterwards
        // and applied to the wrapping div.
        string htmlBodyContent = manager.DocumentNode.SelectSingleNode("/html/body")?.InnerHtml;

        htmlBodyContent = ApplyMsoNormalStyle(manager, htmlBodyContent);

        return htmlBodyContent;
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        return null;
      }
    }

    #endregion Methods
  }
}
