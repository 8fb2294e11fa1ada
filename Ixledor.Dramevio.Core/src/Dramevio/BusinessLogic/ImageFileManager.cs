using System;
using System.IO;

using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;

using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Business logic base ImageFile manager
    /// </summary>
    public class ImageFileManager : IImageFileManager
    {
        /// <summary>
        /// Key handed to BinaryDataHelper for packing and unpacking cached files, so every cached
        /// file is read back with the same key it was written with.
        /// </summary>
        private const string _guidKeyString = "00000000-0000-0000-0000-000000000000";

        private readonly IApplicationDataManager _applicationDataManager;
        private readonly IBinaryDataHelper _binaryDataHelper;
        private readonly bool _isEncrypted;


        /// <summary>
        /// Constructor for ImageFileManager
        /// </summary>
        public ImageFileManager()
        {
            // Fixed at true, so files always get the .dat name and are always packed with XOR; the
            // plain .png branches never run.
            _isEncrypted = true;

            _applicationDataManager = IoC.Resolve<IApplicationDataManager>();
            _binaryDataHelper = new BinaryDataHelper(_guidKeyString);

        }

        /// <summary>
        /// Check if image is in cache
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <returns></returns>
        public bool IsCachedImageExists(DramevioTableId imageTableId, int imageRecordId)
        {
            string imagePath = GetImageFilePath(imageTableId, imageRecordId);
            return System.IO.File.Exists(imagePath);
        }

        /// <summary>
        /// Check if image is in cache and if image is
        /// valid by checking that it has a date that is newer than
        /// the image date passed in (use null date to always return false)
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <param name="imageDateTime"></param>
        /// <returns></returns>
        public bool IsCachedImageExistsAndValid(DramevioTableId imageTableId, int imageRecordId, DateTime? imageDateTime)
        {
            string imagePath = GetImageFilePath(imageTableId, imageRecordId);
            if (!System.IO.File.Exists(imagePath))
            {
                return false;
            }

            // A null date becomes the minimum SQL smalldatetime, so any existing file passes as
            // valid. Both sides are compared in UTC, so local and UTC inputs line up.
            DateTime ImageDateTimeUtc = (imageDateTime ?? DateTimeHelper.MinSqlSmallDateTime).ToUniversalTime();
            DateTime ImageCachedDateTimeUtc = System.IO.File.GetLastWriteTimeUtc(imagePath);

            // The write time was pushed 10 seconds past the source date on save, so a file saved
            // for a given date stays valid for that same date.
            return ImageCachedDateTimeUtc >= ImageDateTimeUtc;
        }

        /// <summary>
        /// Get a image file path for a given item
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <returns></returns>
        public string GetImageFilePath(DramevioTableId imageTableId, int imageRecordId)
        {
            string directoryPath = GetExtendedDirectoryPath(imageTableId);
            string fileName = CreateFileName(imageRecordId);
            return Path.Combine(directoryPath, fileName);
        }

        /// <summary>
        /// Get the last write date of the image in UTC
        /// This can be used to verify a image update has
        /// been successfully updated if the times changes
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <returns></returns>
        public DateTime GetCachedImageDateTimeUtc(DramevioTableId imageTableId, int imageRecordId)
        {
            string imagePath = GetImageFilePath(imageTableId, imageRecordId);
            // For a missing file this returns the file system's placeholder time, not an
            // exception, so callers can't tell "missing" apart from "very old" here.
            return System.IO.File.GetLastWriteTimeUtc(imagePath);
        }


        /// <summary>
        /// Save a image to the cache with date time
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <param name="imageDateTime"></param>
        public void SaveImageToCache(byte[] imageBytes, DramevioTableId imageTableId, int imageRecordId, DateTime? imageDateTime = null)
        {
            string filePath = GetImageFilePath(imageTableId, imageRecordId);

            //add 10 seconds
            DateTime imageDateTimeUtc = (imageDateTime ?? DateTime.Now).AddSeconds(10).ToUniversalTime();

            //lock issue if multiple downloads are attempted at the same time
            lock (string.Intern(filePath))
            {
                SaveImage(filePath, imageBytes, imageDateTimeUtc);
            }
        }


        /// <summary>
        /// Load a image from the cache
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        /// <returns></returns>
        public byte[] LoadImageFromCache(DramevioTableId imageTableId, int imageRecordId)
        {
            string imagePath = GetImageFilePath(imageTableId, imageRecordId);

            //lock issue if multiple downloads are attempted at the same time
            lock (string.Intern(imagePath))
            {
                return LoadImage(imagePath);
            }
        }

        /// <summary>
        /// Remove a image from the cache
        /// </summary>
        /// <param name="imageTableId"></param>
        /// <param name="imageRecordId"></param>
        public void DeleteImageFromCache(DramevioTableId imageTableId, int imageRecordId)
        {
            string imagePath = GetImageFilePath(imageTableId, imageRecordId);

            //lock issue if multiple downloads are attempted at the same time
            lock (string.Intern(imagePath))
            {
                if (System.IO.File.Exists(imagePath))
                {
                    System.IO.File.Delete(imagePath);
                }
            }
        }

        /// <summary>
        /// The extension follows _isEncrypted, so packed and plain files for the same record never
        /// share a name.
        /// </summary>
        private string CreateFileName(int imageRecordId)
        {
            if (!_isEncrypted)
            {
                return $"{imageRecordId}.png";
            }
            else
            {
                return $"{imageRecordId}.dat";
            }
        }

        /// <summary>
        /// History and posting tables share their parent's folder, so a record ID in either maps to
        /// the same file name as the parent's.
        /// </summary>
        private string GetExtendedDirectoryPath(DramevioTableId imageTableId)
        {
            switch (imageTableId)
            {
                case DramevioTableId.Applicant:
                case DramevioTableId.ApplicantHistory:
                    return _applicationDataManager.GlobalCacheApplicantImageFolderPath;

                case DramevioTableId.Company:
                case DramevioTableId.CompanyHistory:
                case DramevioTableId.CompanyPosting:
                    return _applicationDataManager.GlobalCacheCompanyImageFolderPath;

                case DramevioTableId.ThirdPartyIntegration:
                    return _applicationDataManager.GlobalCacheIntegrationImageFolderPath;

                case DramevioTableId.User:
                    return _applicationDataManager.GlobalCacheUserCoverImageFolderPath;

                case DramevioTableId.CommunityPost:
                    return _applicationDataManager.GlobalCacheCommunityPostImageFolderPath;
            }

            // Every table not listed ends up here, so callers must pass one of the image-bearing
            // tables.
            throw new IxledorException($"Invalid TableId : {imageTableId}");
        }

        private void SaveImage(string filePath, byte[] imageBytes, DateTime imageDateTimeUtc)
        {
            // The whole write and the timestamp setting are retried together, up to 3 times with
            // 100 ms between tries, to ride out short-lived file locks.
            FileIoHelper.WriteActionWithRetries(() =>
            {
                if (!_isEncrypted)
                {
                    System.IO.File.WriteAllBytes(filePath, imageBytes);
                }
                else
                {
                    byte[] imageBytesPacked = _binaryDataHelper.PackXor(imageBytes);
                    System.IO.File.WriteAllBytes(filePath, imageBytesPacked);
                }

                // The timestamps are set only after the write, since writing the bytes would
                // overwrite the last write time and break the freshness check.
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.SetCreationTimeUtc(filePath, imageDateTimeUtc);
                    System.IO.File.SetLastAccessTimeUtc(filePath, imageDateTimeUtc);
                    // Last write time is the value IsCachedImageExistsAndValid compares against;
                    // the creation and access times are set to match.
                    System.IO.File.SetLastWriteTimeUtc(filePath, imageDateTimeUtc);
                }
            }, attempts: 3, millisecondsToRetry: 100);
        }

        private byte[] LoadImage(string filePath)
        {
            // A missing file gives null, not an exception, so callers must check for null.
            if (!System.IO.File.Exists(filePath))
            {
                return null;
            }

            byte[] imageBytes = FileIoHelper.GetBytesFromFile(filePath);

            if (_isEncrypted)
            {
                imageBytes = _binaryDataHelper.UnpackXor(imageBytes);
            }

            return imageBytes;
        }
    }
}
