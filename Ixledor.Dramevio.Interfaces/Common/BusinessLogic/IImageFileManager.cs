using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IImageFileManager
    {
            /// <summary>
        /// Check if image is in cache and if image is
        /// valid by checking that it has a date that is newer than
        /// the image date passed in (use null date to always return false)
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <param name="imageDateTime"></param>
        /// <returns></returns>
        bool IsCachedImageExistsAndValid(DramevioTableId imageTableId, int imageRecordId, DateTime? imageDateTime);
        /// <summary>
        /// Load a image from the cache
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <returns></returns>
        byte[] LoadImageFromCache(DramevioTableId imageTableId, int imageRecordId);
        /// <summary>
        /// Save a image to the cache with date time
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <param name="imageDateTime"></param>
        void SaveImageToCache(byte[] imageBytes, DramevioTableId imageTableId, int imageRecordId, DateTime? imageDateTime = null);
}
}
