namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.IO;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    public class RichTextBoxHelper
    {
        /// <summary>
        /// Gets the plain text of the RichTextBox as a string.
        /// </summary>
        /// <param name="richTextBox">The rich text box.</param>
        /// <returns></returns>
        public static string GetPlainText(RichTextBox richTextBox)
        {
            var textRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
            return textRange.Text;
        }

        /// <summary>
        /// Loads the document.
        /// </summary>
        /// <param name="richTextBox">The rich text box.</param>
        /// <param name="richText">The rich text.</param>
        public static bool LoadDocument(RichTextBox richTextBox, string richText)
        {
            // The string's UTF-8 bytes are passed to the RTF loader. Loading replaces the current
            // selection, not the whole document.
            var dt = new MemoryStream(Encoding.UTF8.GetBytes(richText));
            richTextBox.Selection.Load(dt, DataFormats.Rtf);
            return true;
        }

        /// <summary>
        /// Test highlighting
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetHighlightedText(string text)
        {
            var sb = new StringBuilder();
            sb.Append(text);
            return text;
        }

        /// <summary>
        /// Gets the row and column of the caret position within the RichTextBox.
        /// </summary>
        /// <param name="richTextBox">The rich text box.</param>
        public static Point GetRowColumn(RichTextBox richTextBox)
        {
            var carretPointer = richTextBox.Selection.Start;
            var stPointerStart = carretPointer.GetLineStartPosition(0);

            if (stPointerStart != null)
            {
                var column = stPointerStart.GetOffsetToPosition(carretPointer);

                // Asking for -int.MaxValue lines moves as far back as possible, and rows receives
                // the negative count actually moved. For example, -2 gives row 3.
                carretPointer.GetLineStartPosition(-int.MaxValue, out var rows);

                var row = -rows + 1;
                return new Point(column, row);
            }

            // Returned when the caret's line start cannot be resolved.
            return new Point(1, 1);
        }

        /// <summary>
        /// Sets the position of the cursor.
        /// </summary>
        /// <param name="richTextBox">The rich text box.</param>
        /// <param name="position">This x member is ignored. The Y member is used to descend the number of lines.
        /// </param>
        public static void SetCursorPosition(RichTextBox richTextBox, Point position)
        {
            var start = richTextBox.CaretPosition.DocumentStart;
            richTextBox.CaretPosition = start;
            // Moves down from the document start. The Y value is
            // truncated, and a value of 0 or less does nothing.
            for (var i = 0; i < (int) position.Y; i++)
            {
                EditingCommands.MoveDownByLine.Execute(null, richTextBox);
            }
        }
    }
}
