using System.Linq;
using Ixledor.Common.Components.Syntaxer.BusinessLogic.Common;
using Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText;
using Ixledor.Common.Components.Syntaxer.Enums;
using Ixledor.Internal.Demo.Wpf.Lib.Helpers;
using Xunit;

namespace Ixledor.Tests.Syntaxer
{
    public class SyntaxerTests
    {
        [Fact]
        public void CSharpSnippetParsesIntoTypedWordsAndHighlightsIntoRtf()
        {
            var parser = new CSharpWordParserManager("public class A /* note */\r\n{ private int b; }\r\npublic int x");

            var words = parser.WordItems.Select(w => w.Word).ToList();
            Assert.Equal(new[] { "public", "class", "A", "/* note */", "private", "int", "b", "public", "int", "x" }, words);
            var comment = parser.WordItems.Single(w => w.IsComment);
            Assert.Equal(CSharpTypes.BlockComment, comment.WordType);
            Assert.Equal(CSharpTypes.Public, parser.WordItems[0].WordType);
            Assert.Equal(CSharpTypes.Private, parser.WordItems.Single(w => w.Word == "private").WordType);

            var highlighter = new RichTextHighlighter { DefaultFont = "Consolas" };
            foreach (var item in parser.WordItems)
            {
                var colour = item.IsComment ? "CommentText" : item.WordType.Equals(CSharpTypes.Public) || item.WordType.Equals(CSharpTypes.Private) ? "Token" : "Default";
                highlighter.AppendBody(item.Word + " ", new RichTextColour(highlighter.ColourIndex(colour)));
            }

            var rtf = highlighter.RichText;
            Assert.StartsWith(@"{\rtf1\ansi\deff0 {\fonttbl {\f0 Consolas;}}{\colortbl;\red0\green0\blue0;", rtf);
            Assert.Contains(@"{\cf4public }", rtf);
            Assert.Contains(@"{\cf7/* note */ }", rtf);
            Assert.Contains(@"{\cf1class }", rtf);
            Assert.EndsWith(@"{\cf1x }}", rtf);
            Assert.Equal(rtf, highlighter.RichText);
        }

        [Fact]
        public void BlockCommentFoundByTheSlashCheckIsNotAddedAgainAsAWord()
        {
            var parser = new PlainTextWordParserManager("a /* c */ b", null, null);

            Assert.Equal(new[] { "a", "b" }, parser.WordItems.Where(w => !w.IsComment).Select(w => w.Word));
            Assert.Equal(1, parser.WordItems.Count(w => w.IsComment));
        }

        [Fact]
        public void CommentsFoundByTheSlashAndLessThanChecksKeepTheirEndAndPlace()
        {
            var parser = new PlainTextWordParserManager("a /* c */ b <!-- d --> e // f\ng /* h", null, null);

            var comments = parser.WordItems.Where(w => w.IsComment).ToList();
            Assert.Equal(new[] { "/* c */", "<!-- d -->", "// f", "/* h" }, comments.Select(w => w.Word));
            Assert.Equal(new[] { 2, 12, 25, 32 }, comments.Select(w => w.Index));
        }

        [Fact]
        public void SlashAndLessThanThatStartNoCommentSplitWords()
        {
            var parser = new CSharpWordParserManager("x = a/b; if (a<b) y");

            Assert.Equal(new[] { "x", "a", "b", "if", "a", "b", "y" }, parser.WordItems.Select(w => w.Word));
        }
    }
}
