using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Interfaces.Infrastructure.TextExtraction;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using System;
using System.IO;

namespace Ixledor.Dramevio.Services
{
  /// <summary>
  /// Turns a document into plain text, choosing the method by file extension. It can optionally
  /// convert buzz words to their codes.
  /// </summary>
  public class CommonDocumentService : ICommonDocumentService
  {
    readonly IApplicationDataManager _applicationDataManager;
    readonly IWordManager _wordManager;
    readonly ITextExtractor _textExtractor;
    
    public CommonDocumentService(IApplicationDataManager applicationDataManager,  IWordManager wordManager, ITextExtractor textExtractor)
    {
      _applicationDataManager = applicationDataManager;
      _wordManager = wordManager;
      _textExtractor = textExtractor;
    }

    /// <summary>
    /// Get the plain text from a Word doc
    /// </summary>
    /// <param name="filePath">Path of the file we wish to check</param>
    /// <param name="convertBuzzWords">True if we wish to convert buzz words to their matching code</param>
    /// <returns>Plain text version of the file</returns>
    public string ExtractPlainText(string filePath, bool convertBuzzWords)
    {
      // A null path or a file that doesn't exist gives an empty string instead of an exception.
      if (filePath == null || !File.Exists(filePath))
      {
        return string.Empty;
      }

      // Old .doc files are read into memory and handed to the byte overload. That overload
      // converts them to .docx through temp files.
      if (Path.GetExtension(filePath).EqualsNeutral(".doc"))
      {
        // Then we're dealing with a Word 97-2003 doc
        var data = FileIoHelper.GetBytesFromFile(filePath);
        var fileNameOnly = Path.GetFileName(filePath);
        return ExtractPlainText(fileNameOnly, data, convertBuzzWords);
      }
      
      if (Path.GetExtension(filePath).EqualsNeutral(".docx"))
      {
        // Then we're dealing with a Word version 2007 doc
        try
        {
          var documentContent = _wordManager.ExtractPlainText(filePath);

          return convertBuzzWords ? SearchHelper.ConvertBuzzWordToCode(documentContent, true) : documentContent;
        }
        catch (Exception e)
        {
          // On failure the error is only logged. Control then falls past the .txt check to the
          // generic extractor below.
          Log.Exception(e);
        }
      }

      if (Path.GetExtension(filePath).EqualsNeutral(".txt"))
      {
        // Then we're dealing with a text file
        if (!convertBuzzWords)
        {
          return File.ReadAllText(filePath);
        }

        return SearchHelper.ConvertBuzzWordToCode(File.ReadAllText(filePath), true);
      }

      // Handle any other extensions that we can read by using a document filter for the extension
      
      var extractedText = _textExtractor.Extract(filePath).Text;

      if (!convertBuzzWords)
      {
        return extractedText;
      }

      return SearchHelper.ConvertBuzzWordToCode(extractedText, true);
    }

    /// <summary>
    /// Gets the plain text from a Word doc
    /// </summary>
    /// <param name="fileName">Name of the file, not the full path</param>
    /// <param name="data">Byte content of the file</param>
    /// <param name="convertBuzzWords">True if we wish to convert buzz words to their matching code</param>
    /// <returns>Plain text version of the file</returns>
    public string ExtractPlainText(string fileName, byte[] data, bool convertBuzzWords)
    {
      // An empty name or null data gives an empty string. Only the name's extension is used to
      // pick the method.
      if (string.IsNullOrEmpty(fileName) || data == null) return string.Empty;

      if (Path.GetExtension(fileName).EqualsNeutral(".doc"))
      {
        // Interop conversion needs a file on disk, so the bytes are first written to the temp
        // folder.
        var filePath = Path.Combine(_applicationDataManager.TempFolderPath, FileIoHelper.GetRandomFileName(fileName));
        string convertedFilePath = null;
        try
        {
          File.WriteAllBytes(filePath, data);

          // The interop manager is disposed before the converted file is read back.
          using (var wordInteropManager = IoC.Resolve<IWordInteropManager>())
          {
            // Then we're dealing with a Word 97-2003 doc
            convertedFilePath = wordInteropManager.ConvertToDocxOrDotx(filePath, _applicationDataManager.TempFolderPath);
          }

          // The converted path goes back through the path overload. A .dotx result matches no
          // extension check there, so it reaches the generic extractor.
          return ExtractPlainText(convertedFilePath, convertBuzzWords);
        }
        finally
        {
          // Both temp files are deleted even if conversion or extraction throws. convertedFilePath
          // stays null if conversion itself failed.
          FileIoHelper.DeleteFile(filePath);
          if (convertedFilePath != null)
          {
            FileIoHelper.DeleteFile(convertedFilePath);
          }
        }
      }

      if (Path.GetExtension(fileName).EqualsNeutral(".docx"))
      {
        try
        {
          var documentContent = _wordManager.ExtractPlainText(data);

          return convertBuzzWords ? SearchHelper.ConvertBuzzWordToCode(documentContent, true) : documentContent;
        }
        catch (Exception e)
        {
          Log.Exception(e);
        }
      }

      // Unlike the path overload, .txt bytes go through the text extractor rather than
      // File.ReadAllText.
      if (Path.GetExtension(fileName).EqualsNeutral(".txt"))
      {
        var extractedText = string.Empty;
        
        using (var tempFile = new MemoryStream(data))
        {
          extractedText = _textExtractor.Extract(tempFile).Text;
        }

        if (!convertBuzzWords)
        {
          return extractedText;
        }

        return SearchHelper.ConvertBuzzWordToCode(extractedText, true);
      }

      // Try handle any other extensions that we can read by using a document filter for the extension

      var extractedTextData = string.Empty;

      using (var tempFile = new MemoryStream(data))
      {
        extractedTextData = _textExtractor.Extract(tempFile).Text;
        // Returning inside the using still disposes the stream, after the text has been produced.
        return convertBuzzWords ? SearchHelper.ConvertBuzzWordToCode(extractedTextData, true) : extractedTextData;
      }
    }
  }
}
