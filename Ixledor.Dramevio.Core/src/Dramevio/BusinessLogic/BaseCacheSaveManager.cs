using System;
using System.IO;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// All the core functionality that a Record save cache needs.
    /// </summary>
    public abstract class BaseCacheSaveManager : IBaseCacheSaveManager
    {
        public string FilePath { get; set; }

        /// <summary>
        /// The cache object receives errors, and derived classes persist it through UpdateCache.
        /// </summary>
        private IBaseRecordSaveCacheObject CacheObject { get; set; }

        protected BaseCacheSaveManager(IBaseRecordSaveCacheObject cacheObject, string filePath)
        {
            FilePath = filePath;
            CacheObject = cacheObject;
        }

        /// <summary>
        /// Checks to see if the filepath exists - otherwise throws an exception.
        /// </summary>
        protected void CheckFilePathIsValid()
        {
            // Throws a plain Exception rather than a file-specific one, so callers cannot catch it
            // by file type.
            if (!File.Exists(FilePath))
            {
                throw new Exception("The submission cached file path does not exist!");
            }
        }

        /// <summary>
        /// Adds an error to the submission stack.
        /// </summary>
        /// <param name="message">The message to be logged to the stack</param>
        protected void AddError(string message)
        {
            // Persists the cache straight after recording the error, so an error is kept even if
            // later steps fail.
            CacheObject.AddError(message);
            UpdateCache();
        }

        /// <summary>
        /// Load the save cache.
        /// </summary>
        protected abstract void LoadCache();

        protected abstract void UpdateCache();

        public bool DeleteCacheFile()
        {
            // Returns false when there is nothing to delete, so a second call after a delete
            // returns false.
            if (File.Exists(FilePath))
            {
                File.Delete(FilePath);
                return true;
            }
            return false;
        }
    }
}
