/*
 * Manages file-based caches. It checks whether a cache file is fresh against a metadata timestamp,
 * saves a list to a file through JsonConvertHelper, and reads the list back. Freshness rests on
 * the file's last write time. SerialiseItemsToFile stamps that time with the cache timestamp, and
 * IsCacheAvailable compares against it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.BusinessObjects.Helpers
{
    public static class CacheHelper
    {
        #region Public Members
        public static bool IsCacheAvailable(string fullPathAndFileName, DateTime? metaTableLastUpdate)
        {
            DateTime dateOfCacheFile = DateOfCacheFile(fullPathAndFileName);

            // The file must exist and must not be older than the metadata time, unless no metadata
            // time is given. For example, metadata updated at 10:00 and a file stamped 09:00 gives
            // false. The last clause rejects only the case where the file time and the metadata
            // time are both DateTime.MinValue.
            if (File.Exists(fullPathAndFileName) && (metaTableLastUpdate is null || dateOfCacheFile >= metaTableLastUpdate) && (dateOfCacheFile != DateTime.MinValue || metaTableLastUpdate != DateTime.MinValue))
            {
                return true;
            }

            return false;
        }

        public static void SerialiseItemsToFile<T>(IBinaryDataHelper dataHelper, IList<T> itemsToCache, DateTime cacheTimeStamp, string path, string fileName, bool isEncrypted)
        {
            JsonConvertHelper.SerialiseAndSaveToFile(itemsToCache, path, dataHelper, isEncrypted, isEncrypted);

            // A MinValue timestamp is replaced with the current time, so this method never stamps
            // a file with MinValue.
            if (cacheTimeStamp == DateTime.MinValue)
            {
                cacheTimeStamp = DateTime.Now;
            }

            // The write time is set after saving because the save itself moves it to the current
            // moment. IsCacheAvailable later compares this stamp.
            File.SetLastWriteTime(path, cacheTimeStamp);
        }

        public static IEnumerable<T> DeserialiseItemsFromFile<T>(IBinaryDataHelper dataHelper, string filePath)
        {
            List<T> items = null;

            try
            {
                // A missing file returns null, not an empty list, so callers must handle null.
                if (File.Exists(filePath))
                {
                    items = JsonConvertHelper.DeserialiseFromFile<List<T>>(filePath, dataHelper);
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure is logged as a warning that names only the file. It is
                // then rethrown as an IxledorException, with the original exception kept as the
                // inner one.
                string message = "Problem loading cache file: " + Path.GetFileName(filePath);
                Log.Warning(message);
                throw new IxledorException(message, ex);
            }

            return items;
        }
        #endregion

        #region Private Members
        private static DateTime DateOfCacheFile(string fullPath)
        {
            // A missing file returns MinValue, which IsCacheAvailable treats as "no cache file".
            return File.Exists(fullPath) ? File.GetLastWriteTime(fullPath) : DateTime.MinValue;
        }
        #endregion
    }
}
