namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Provides helper methods for helping a TextBox deal with common operations.
    /// </summary>
    public class TextBoxHelper
    {
        /// <summary>
        /// Scrolls to the end of the displayed text.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        public static void ScrollToEnd(TextBox textBox)
        {
            textBox.CaretIndex = textBox.Text.Length;
            var rect = textBox.GetRectFromCharacterIndex(textBox.CaretIndex);
            textBox.ScrollToHorizontalOffset(rect.Right);
        }


        /// <summary>
        /// Inserts the text at the carat position.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="text">The text.</param>
        public static void InsertTextAtCaret(TextBox textBox, string text)
        {

            // With a selection the text replaces it. Otherwise Text is reassigned and the caret
            // is placed after the inserted text.
            if (textBox.SelectionLength > 0) 
            {
                textBox.SelectedText = text;
                return;
            }

            var caretIndex = textBox.CaretIndex;
            textBox.Text = textBox.Text.Insert(caretIndex, text);
            textBox.CaretIndex = caretIndex + text.Length;
        }

        /// <summary>
        /// Sets the position of the cursor.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="charIndex">The character index.</param>
        /// <param name="selectionLength">The selection length.</param>
        public static void SetCursorPosition(TextBox textBox, int charIndex, int selectionLength=0)
        {
            textBox.Focus();

            textBox.SelectionStart = charIndex;
            textBox.SelectionLength = selectionLength;
        }

        /// <summary>
        /// Gets the line number.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <returns></returns>
        public static int GetLineNumber(TextBox textBox)
        {
            
            
            var text = textBox.Text;

            // Zero-based count of the '\n' characters before the caret. Only '\n' is counted, so a
            // CRLF pair counts once.
            var lineNumber = 0;

            for (var i = 0; i < text.Length; i++)
            {
                if (textBox.CaretIndex <= i)
                {
                    return lineNumber;
                }

                if (text[i] == '\n')
                {
                    lineNumber++;
                }
            }


            return lineNumber;
        }
    }
}
