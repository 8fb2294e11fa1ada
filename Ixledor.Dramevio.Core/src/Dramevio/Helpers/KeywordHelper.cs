/*
 * Turns stored keyword-id text into readable keyword names, and joins a keyword collection's names
 * into one comma-separated string. Both methods are static and share no state.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Common.Lib;
using System.Text;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Helpers
{
    public class KeywordHelper
    {
        public static string KeywordIdsToText(ICollection<IKeyword> keywords, string keywordIds)
        {
            string returnText = string.Empty;

            // The result is an empty string when there is no id text or no keyword collection to
            // look names up in.
            if (string.IsNullOrEmpty(keywordIds) || keywords.IsNullOrEmpty())
            {
                return returnText;
            }

            // The input is lines separated by '\n', and each line holds tokens separated by single
            // spaces. For example, with keywords 1 "Java" and 2 "Senior", the input "1 2\nfoo 3"
            // gives "Java Senior\nfoo\n". Here 3 matches no keyword and is dropped, and every
            // output line, the last included, ends with "\n".
            string[] allKeywordIds = keywordIds.Split('\n');

            foreach(string idString in allKeywordIds)
            {
                string keyword = string.Empty;

                string[] ids = idString.Split(' ');

                foreach(string id in ids)
                {
                    int keywordId;
                    if(int.TryParse(id, out keywordId))
                    {
                        // Every keyword whose Id matches is appended, so repeated Ids in the
                        // collection give the name more than once.
                        foreach (var word in keywords)
                        {
                            if (word.Id == keywordId)
                            {
                                if (!string.IsNullOrEmpty(keyword))
                                {
                                    keyword += " ";
                                }

                                keyword += word.Name;
                            }
                        }
                    }
                    else
                    {
                        // Tokens that are not integers are kept as they stand. An empty token from
                        // a double space still adds a separating space.
                        if (!string.IsNullOrEmpty(keyword))
                        {
                            keyword += " ";
                        }

                        keyword += id;
                    }
                }

                returnText += keyword + "\n";
            }

            return returnText;
        }

        public static string ToCommaDelimitedString(ICollection<IKeyword> keywords)
        {
            // The list copy gives index access in the collection's enumeration order. For "A", "B"
            // and "C" the result is "A, B, C", and an empty collection gives "".
            List<IKeyword> keywordsList = keywords.ToList();
            StringBuilder sb = new StringBuilder();
            for (int i = 0, count = keywords.Count; i < count; i++)
            {
                sb.Append(keywordsList[i].Name);
                if (i < count - 1)
                    sb.Append(", ");
            }
            return sb.ToString();
        }
    }
}
