using System.Collections.Generic;

namespace Ixledor.Common.Html.Lib.BusinessLogic
{
    public class CvHighlighter
    {
        /// <summary>
        /// The words argument is never read. The search looks for cvText inside itself, which
        /// matches only at index 0, and that first match is never recorded.
        /// </summary>
        public string Parse(string cvText, string[] words)
        {
            var startIndex = 0;
            var idx = cvText.IndexOf(cvText, startIndex, System.StringComparison.CurrentCultureIgnoreCase);
            var indexes = new List<int>();
            while (idx >= 0)
            {
                // The next search starts 4 characters past the match.
                startIndex = idx + 4;
                idx = cvText.IndexOf(cvText, startIndex, System.StringComparison.CurrentCultureIgnoreCase);
                if (idx >= 0)
                {
                    indexes.Add(idx);
                }
            }

            // Insertions run from the last index to the first so that earlier indexes do not
            // shift.
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                // The closing tag goes in first, 5 characters after the match start, before the
                // opening tag moves the text.
                cvText = cvText.Insert(indexes[i] + 5, "</span>");
                cvText = cvText.Insert(indexes[i], "<span style=\" color: Red;\">");
            }

            return cvText;
        }
    }
}
