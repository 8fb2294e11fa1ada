using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Services
{
  /// <summary>
  /// Serves record images from the file cache. On a cache miss it falls back to the stored document
  /// file and writes the result into the cache.
  /// </summary>
  public class DramevioImageCacheService : IDramevioImageCacheService
  {
    private IDocumentFileManager _documentFileManager;
    private IImageFileManager _imageFileManager;

    public IDocumentFileManager DocumentFileManager
    {
      // Managers are resolved on first use and then reused.
      get { return _documentFileManager ?? (_documentFileManager = IoC.Resolve<IDocumentFileManager>()); }
    }

    public IImageFileManager ImageFileManager
    {
      get { return _imageFileManager ?? (_imageFileManager = IoC.Resolve<IImageFileManager>()); }
    }
    
    /// <summary>
    /// Get the bytes representing the RecordImage
    /// </summary>
    public byte[] GetImageBytes(DramevioTableId tableId, int recordId, int documentFileId, DateTime imageDateTime)
    {
      if (tableId == DramevioTableId.None || recordId <= 0)
      {
        Log.Warning($"DramevioImageCacheService.GetImageBytes() tableId ({tableId}) or RecordId ({recordId}) were invalid");
        return null;
      }

      // A cached copy counts only when it is valid for imageDateTime. An older cached image is
      // ignored.
      if (ImageFileManager.IsCachedImageExistsAndValid(tableId, recordId, imageDateTime))
      {
        return ImageFileManager.LoadImageFromCache(tableId, recordId);
      }

      // A documentFileId of 0 means there is no source to load from, so a cache miss returns null.
      if (documentFileId == 0)
      {
        return null;
      }

      // The required item is not in cache so we need to load it from the database
      var documentFile = DocumentFileManager.SelectFirst(documentFileId, true);

      if (documentFile != null)
      {
        var contentBytes = documentFile.FileContent;
        // The loaded bytes are cached under the caller's imageDateTime, so the next call with the
        // same date hits the cache.
        ImageFileManager.SaveImageToCache(contentBytes, tableId, recordId, imageDateTime);
        return contentBytes;
      }

      return null;
    }

    [Obsolete]
    public byte[] GetImageBytes(DramevioTableId tableId, int recordId)
    {
      // Passes 0 and DateTime.MinValue, so this overload never loads from the database and returns
      // only cached images.
      return GetImageBytes(tableId, recordId, 0, DateTime.MinValue);
    }
    
    /// <summary>
    /// Gets the bytes (from thumbnail cache) of the image represented by the RecordImage object that is passed in
    /// </summary>
    public byte[] GetRecordImageAsBytes(RecordImage? recordImage, bool canLoadImageIntoCache = true)
    {
      if (!recordImage.HasValue) 
      {
        return null;
      }
      
      var image = recordImage.Value;

      if (!image.ImageTableId.HasValue || !image.ImageRecordId.HasValue)
      {
        return null;
      }
      
      var imageTableId = image.ImageTableId.Value;
      var imageRecordId = image.ImageRecordId.Value;
      var lastAuditDateTime = image.ImageDateTime;

      if (imageTableId == DramevioTableId.None || imageRecordId <= 0)
      {
        Log.Warning($"DramevioImageCacheService.GetRecordImageAsBytes() ImageTableId or ImageRecordId were invalid");
        return null;
      }

      if (ImageFileManager.IsCachedImageExistsAndValid(imageTableId, imageRecordId, lastAuditDateTime))
      {
        return ImageFileManager.LoadImageFromCache(imageTableId, imageRecordId);
      }

      if (canLoadImageIntoCache)
      {
        Log.Warning("Calling LoadImageIntoCache from DramevioImageCacheService.GetRecordImageAsBytes()");
        LoadImageIntoCache(recordImage);

        // The cache is checked again because LoadImageIntoCache saves under the later of the document
        // file's LastAuditDateTime and ImageDateTime. If nothing was saved, this check fails and null
        // is returned.
        if (ImageFileManager.IsCachedImageExistsAndValid(imageTableId, imageRecordId, lastAuditDateTime))
        {
          return ImageFileManager.LoadImageFromCache(imageTableId, imageRecordId);
        }
      }

      return null;
    }

    /// <summary>
    /// Prepares the cache to store the RecordImage object that is passed in
    /// </summary>
    public void LoadImageIntoCache(RecordImage? recordImage)
    {
      if (!recordImage.HasValue) return;
      var image = recordImage.Value;

      if (!image.ImageTableId.HasValue || !image.ImageRecordId.HasValue)
      {
        return;
      }
      
      var imageTableId = image.ImageTableId.Value;
      var imageRecordId = image.ImageRecordId.Value;
      var lastAuditDateTime = image.ImageDateTime;

      if (imageTableId == DramevioTableId.None || imageRecordId <= 0)
      {
        Log.Warning($"DramevioImageCacheService.GetRecordImageAsBytes() ImageTableId or ImageRecordId were invalid");
        return;
      }

      if (ImageFileManager.IsCachedImageExistsAndValid(imageTableId, imageRecordId, lastAuditDateTime)) return;

      // ImageDocumentFileId is nullable. A null id makes the comparison false, so nothing is
      // loaded.
      if (image.ImageDocumentFileId > 0)
      {
        var documentFile = DocumentFileManager.SelectFirst(image.ImageDocumentFileId.Value, true);
        if (documentFile != null)
        {
          var imageBytes = documentFile.FileContent;
          // The stored file's audit time replaces the image's own date as the cache timestamp when it is later.
          if (documentFile.LastAuditDateTime > lastAuditDateTime)
          {
            lastAuditDateTime = documentFile.LastAuditDateTime;
          }
          ImageFileManager.SaveImageToCache(imageBytes, imageTableId, imageRecordId, lastAuditDateTime);
        }
      }
    }

    /// <summary>
    /// Prepares the cache to store the RecordImage objects that are passed in
    /// </summary>
    public void LoadImagesIntoCache(IEnumerable<RecordImage> recordImages)
    {
      // Each item is lifted to a nullable value. Items with missing or invalid ids are skipped
      // without loading.
      foreach (var recordImage in recordImages)
      {
        LoadImageIntoCache(recordImage);
      }
    }
  }
}
