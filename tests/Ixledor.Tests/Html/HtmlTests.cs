using System;
using Ixledor.Common.Html.Lib;
using Ixledor.Common.Html.Lib.BusinessLogic;
using Xunit;

namespace Ixledor.Tests.Html
{
    public class HtmlTests
    {
        private static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 };

        [Fact]
        public void HtmlTurnsIntoTextWithOneLinePerParagraph()
        {
            var text = HtmlHelper.HtmlToText("<p>Dear <b>Anna</b>,</p><p>Fish &amp; chips</p><ul><li>Leeds</li></ul>");

            Assert.Equal("Dear Anna," + Environment.NewLine + "Fish & chips Leeds", text);
        }

        [Fact]
        public void PlainTextAndEmptyInputPassThroughHtmlToText()
        {
            Assert.Equal("1 < 2 and 3 > 2", HtmlHelper.HtmlToText("1 < 2 and 3 > 2"));
            Assert.Equal("", HtmlHelper.HtmlToText(null));
        }

        [Fact]
        public void ASignatureGoesIntoAnEmailWithNoBodyYet()
        {
            Assert.Contains("<div id=\"signature\"><p>Ann Lee</p></div>", HtmlHelper.InsertEmailSignature(null, "<p>Ann Lee</p>"));
        }

        [Fact]
        public void ImageIsEmbeddedAsBase64AndTurnsIntoCidImageAndBack()
        {
            var dataImage = "data:image/png;base64," + Convert.ToBase64String(Png);
            var embedded = HtmlHelper.CreateHtmlImageBase64Embed(Png, null);
            Assert.Equal($"<img src=\"{dataImage}\"/>", embedded);

            var manager = new HtmlDocumentManager("<p>Logo</p>" + embedded);
            var cidImages = manager.ConvertBase64EmbedImagesToCidImages();

            var cid = Assert.Single(cidImages).Key;
            Assert.Matches("^Image_[0-9a-f]{32}\\.png$", cid);
            Assert.Equal(Png, cidImages[cid]);
            Assert.Contains($"src=\"cid:{cid}\"", manager.OuterHtml);

            var back = HtmlDocumentManager.ConvertCidImagesToBase64EmbedImages(manager.OuterHtml, cidImages, false);
            Assert.Contains($"src=\"{dataImage}\"", back);
        }

        [Fact]
        public void CidImageWithoutItsBytesIsDropped()
        {
            var html = HtmlDocumentManager.ConvertCidImagesToBase64EmbedImages("<p>Logo<img src=\"cid:missing.png\"/></p>", new System.Collections.Generic.Dictionary<string, byte[]>(), false);

            Assert.DoesNotContain("<img", html);
            Assert.Contains("Logo", html);
        }

        [Fact]
        public void CvHighlighterMarksEveryKeywordIgnoringCase()
        {
            const string mark = "<span style=\" color: Red;\">";

            var html = new CvHighlighter().Parse("SQL Server developer, knows c# and sql", new[] { "sql", "", "C#", "sql server" });

            Assert.Equal($"{mark}SQL Server</span> developer, knows {mark}c#</span> and {mark}sql</span>", html);
        }
    }
}
