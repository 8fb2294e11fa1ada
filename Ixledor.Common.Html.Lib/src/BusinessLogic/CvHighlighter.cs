using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Common.Html.Lib.BusinessLogic
{
    public class CvHighlighter
    {
        /// <summary>
        /// Wraps every occurrence of each word in cvText, ignoring case, in a red span.
        /// </summary>
        public string Parse(string cvText, string[] words)
        {
            var indexes = new List<KeyValuePair<int, int>>();
            foreach (var word in words.Where(w => w.Length > 0))
            {
                var startIndex = 0;
                var idx = cvText.IndexOf(word, startIndex, System.StringComparison.CurrentCultureIgnoreCase);
                while (idx >= 0)
                {
                    indexes.Add(new KeyValuePair<int, int>(idx, word.Length));
                    // The next search starts past the match.
                    startIndex = idx + word.Length;
                    idx = cvText.IndexOf(word, startIndex, System.StringComparison.CurrentCultureIgnoreCase);
                }
            }

            indexes = indexes.OrderBy(i => i.Key).ThenByDescending(i => i.Value).ToList();
            // A match that starts inside an earlier one is not marked again, so a longer match
            // wins over a shorter one at the same place.
            for (int i = 1; i < indexes.Count; i++)
            {
                if (indexes[i].Key < indexes[i - 1].Key + indexes[i - 1].Value)
                {
                    indexes.RemoveAt(i--);
                }
            }

            // Insertions run from the last index to the first so that earlier indexes do not
            // shift.
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                // The closing tag goes in first, after the matched word, before the opening tag
                // moves the text.
                cvText = cvText.Insert(indexes[i].Key + indexes[i].Value, "</span>");
                cvText = cvText.Insert(indexes[i].Key, "<span style=\" color: Red;\">");
            }

            return cvText;
        }
    }
}
