/*
 * Compares URLs by their host part.
 */
using System;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.Helpers
{
    public static class UrlHelper
    {
        public static bool IsTheSameBaseUrl(string url1, string url2)
        {
            return string.Equals(TrimUrlToBase(url1), TrimUrlToBase(url2),
                StringComparison.CurrentCultureIgnoreCase);
        }

        public static string TrimUrlToBase(string url)
        {
            if (url.StartsWith("http",
                StringComparison.CurrentCultureIgnoreCase))
            {
                if (url.StartsWith("http://"))
                {
                    url = url.Remove(0, 7);
                }
                else if (url.StartsWith("https://"))
                {
                    url = url.Remove(0, 8);
                }
            }
            if (url.Contains("/"))
                url = url.Left(url.IndexOf('/'));
            return url;
        }
    }
}
