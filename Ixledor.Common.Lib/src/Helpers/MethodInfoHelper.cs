/*
 * A static, process-wide cache mapping names to MethodInfo objects, filled with SetMethodInfo and
 * read with GetMethodInfo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixledor.Common.Lib.Helpers
{
    public static class MethodInfoHelper
    {
        private static readonly IDictionary<string, MethodInfo> Cache = new Dictionary<string, MethodInfo>();

        public static MethodInfo GetMethodInfo(string name)
        {
            // Entries are scanned one by one; an unknown name yields the default pair, whose Value
            // is null.
            return Cache.FirstOrDefault(k => k.Key == name).Value;
        }

        public static void SetMethodInfo(string name, MethodInfo methodInfo)
        {
            // Dictionary.Add throws ArgumentException if the name is already cached, so each name
            // can be set only once.
            Cache.Add(name, methodInfo);
        }
    }
}
