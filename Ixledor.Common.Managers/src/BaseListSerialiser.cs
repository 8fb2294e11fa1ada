/*
 * Keeps an in-memory list of cacheable items mirrored to a JSON file at FolderPath/FileName,
 * reading and writing through JsonConvertHelper with a binary data helper. ReadJsonFile replaces
 * the list with the file's contents, and WriteJsonFile saves the list; both record the file's last
 * write time. DiscardExpiredCacheItems reloads when the file on disk is newer than that recorded
 * time, then runs an overridable hook. File operations and list changes all synchronise on the
 * instance's own monitor, and FolderPath and FileName must be set before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Ixledor.Common.Interfaces.BusinessLogic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.Managers
{
    public abstract class BaseListSerialiser<T> : IBaseListSerialiser<T>
        where T : IBaseCachableItem
    {
        private readonly IBinaryDataHelper _binaryDataHelper;
        /// <summary>
        /// Passed twice to SerialiseAndSaveToFile when writing; reading does not use it.
        /// </summary>
        private readonly bool _isEncrypted;

        protected BaseListSerialiser(IBinaryDataHelper binaryDataHelper, bool isEncrypted)
        {
            Items = new List<T>();
            _binaryDataHelper = binaryDataHelper;
            _isEncrypted = isEncrypted;
        }

        /// <summary>
        /// Stays null until a read or write reaches it, and while null DiscardExpiredCacheItems
        /// never reloads.
        /// </summary>
        protected DateTime? FileLastWriteTime { get; private set; }
        protected string FileName { get; set; }
        protected string FolderPath { get; set; }
        protected List<T> Items { get; }

        public bool ReadJsonFile(int timeout = 1000)
        {
            var fullPath = Path.Combine(FolderPath, FileName);

            // A missing file returns false before the lock is taken, leaving Items untouched.
            if (!File.Exists(fullPath)) return false;

            var lockTaken = false;
            try
            {
                // Waits up to timeout milliseconds for the monitor shared with writes, adds and
                // removes; on timeout Items is left as it was.
                lockTaken = Monitor.TryEnter(this, timeout);
                if (!lockTaken) return false;

                // Recorded before deserialising, so it is updated even if the load below throws
                // and the method returns false.
                FileLastWriteTime = File.GetLastWriteTime(fullPath);

                var loadedItems = JsonConvertHelper.DeserialiseFromFile<List<T>>(fullPath, _binaryDataHelper);

                // Cleared only after deserialising succeeds; a null result leaves the list empty
                // instead of keeping the old items.
                Items.Clear();
                if (loadedItems != null)
                {
                    Items.AddRange(loadedItems);
                }

                return true;
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so the caller only sees false.
                Log.Warning($"{GetType()} - Error loading file {fullPath}, {e.Message}");
            }
            finally
            {
                if (lockTaken) Monitor.Exit(this);
            }

            return false;
        }

        public void DiscardExpiredCacheItems(int timeout = 1000)
        {
            var fullPath = Path.Combine(FolderPath, FileName);

            // Checked without the lock: if the recorded time is 10:00 and the file now shows
            // 10:05, the file is reloaded; the reload result is ignored and the hook runs either
            // way.
            if (FileLastWriteTime != null && FileLastWriteTime < File.GetLastWriteTime(fullPath))
            {
                ReadJsonFile(timeout);
            }

            OnDiscardExpiredCacheItems();
        }

        public bool WriteJsonFile(int timeout = 1000)
        {
            var lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(this, timeout);
                if (!lockTaken) return false;

                var fullPath = Path.Combine(FolderPath, FileName);

                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }

                // The live list is serialised while the monitor is held, so AddItem and RemoveItem
                // cannot change it mid-write.
                JsonConvertHelper.SerialiseAndSaveToFile(Items, fullPath, _binaryDataHelper, _isEncrypted, _isEncrypted);

                // Taking the time after our own write stops DiscardExpiredCacheItems from
                // reloading what was just saved.
                FileLastWriteTime = File.GetLastWriteTime(fullPath);

                return true;
            }
            catch (Exception e)
            {
                Log.Warning($"{GetType()} - Error saving file {Path.Combine(FolderPath, FileName)}, {e.Message}");
            }
            finally
            {
                if (lockTaken) Monitor.Exit(this);
            }

            return false;
        }

        public virtual void AddItem(T item)
        {
            // Same monitor as the file methods, but lock waits without a timeout.
            lock (this)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Called after any reload by DiscardExpiredCacheItems; does nothing unless overridden.
        /// </summary>
        protected virtual void OnDiscardExpiredCacheItems()
        {
        }

        public virtual void RemoveItem(T item)
        {
            lock (this)
            {
                // Removes only the first item equal to the argument under T's default equality.
                Items.Remove(item);
            }
        }
    }
}
