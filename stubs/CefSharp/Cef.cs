// Stand-in for CefSharp's global Cef object, its settings and cookie store (Chromium is not served
// here): Initialize and Shutdown only record the state, the cookie manager keeps its cookies in memory.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public static class Cef
    {
        private static readonly CookieManager GlobalCookieManager = new CookieManager();

        private static bool _isInitialized;

        public static bool Initialize(CefSettings settings)
        {
            if (_isInitialized)
                throw new InvalidOperationException("Cef can only be initialized once per process.");

            _isInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            _isInitialized = false;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return GlobalCookieManager;
        }
    }

    public class CefSettings
    {
        public string AcceptLanguageList { get; set; }
        public string Locale { get; set; }
        public string LogFile { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public string BrowserSubprocessPath { get; set; }
        public string CachePath { get; set; }
    }

    public enum LogSeverity
    {
        Default = 0,
        Disable = 99
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public bool Secure { get; set; }
        public bool HttpOnly { get; set; }
        public DateTime? Expires { get; set; }
    }

    public interface ICookieManager
    {
        /// <summary>Deletes the cookies of the URL with the name; an empty URL or name matches all.</summary>
        bool DeleteCookies(string url, string name);

        bool SetCookie(string url, Cookie cookie);
    }

    internal class CookieManager : ICookieManager
    {
        private readonly List<KeyValuePair<string, Cookie>> _cookies = new List<KeyValuePair<string, Cookie>>();

        public bool DeleteCookies(string url, string name)
        {
            lock (_cookies)
                _cookies.RemoveAll(c => (string.IsNullOrEmpty(url) || c.Key == url) && (string.IsNullOrEmpty(name) || c.Value.Name == name));

            return true;
        }

        public bool SetCookie(string url, Cookie cookie)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(cookie?.Name))
                return false;

            lock (_cookies)
            {
                _cookies.RemoveAll(c => c.Key == url && c.Value.Name == cookie.Name);
                _cookies.Add(new KeyValuePair<string, Cookie>(url, cookie));
            }

            return true;
        }
    }
}
