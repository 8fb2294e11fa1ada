/*
 * Represents a file attached to a document, held either as a path on disk or as bytes in memory.
 * Name, size and modified time are worked out from whichever of the two is present, the first two
 * cached once found and the last read fresh on each access. InitialiseFromDocument copies paths,
 * timestamps and record identifiers from a document. OpenFile prefers a temporary path, then the
 * file path, and writes the in-memory bytes to a temporary file only when neither path is set.
 */
using System;
using System.IO;
using System.Diagnostics;
using Ixledor.Common.Lib.Infrastructure.File;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using static Ixledor.Dramevio.Helpers.PermissionGroupHelper;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class FileAttachment : IFileAttachment
    {
        #region Member Variables

        /// <summary>
        /// Cache for FileName; stays null until set or derived from FilePath.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Cache for FileSize; once it has a value, neither disk nor content is read again.
        /// </summary>
        private long? _fileSize;

        #endregion

        #region Construction

        public FileAttachment()
        {
        }

        /// <summary>
        /// The document is read through at once, so it must not be null.
        /// </summary>
        public FileAttachment(IDocument document)
        {
            this.InitialiseFromDocument(document);
        }

        #endregion

        #region Properties

        public int? DocumentId { get; set; }

        public int? DocumentFileId { get; set; }

        /// <summary>
        /// Defaults to true unless a caller clears it.
        /// </summary>
        public bool CanOpen { get; set; } = true;

        public byte[] FileContent { get; set; }

        public string FileName
        {
            get
            {
                // Derived once only, so a later change to FilePath does not update a name already
                // cached; for example FilePath "C:\a\b.txt" gives "b.txt".
                if (this._fileName == null && this.FilePath != null)
                {
                    this._fileName = System.IO.Path.GetFileName(this.FilePath);
                }
                return this._fileName;
            }
            set
            {
                this._fileName = value;
                // The first non-null name is also recorded as OriginalFilePath, which makes
                // IsFileRenamed true from then on.
                if (this.OriginalFilePath == null)
                {
                    this.OriginalFilePath = this._fileName;
                }
            }
        }
        public string FilePath { get; set; }

        public long? FileSize
        {
            get
            {
                // A value set directly, for example from a document, is kept and wins over both
                // content and disk.
                if (!this._fileSize.HasValue)
                {
                    if (this.FileContent != null)
                    {
                        this._fileSize = this.FileContent.Length;
                    }
                    // Checked after the content, so when both exist the size of the file on disk
                    // replaces the content length.
                    if (!string.IsNullOrEmpty(this.FilePath) && File.Exists(this.FilePath))
                    {
                        FileInfo fi = new FileInfo(this.FilePath);
                        this._fileSize = fi.Length;
                    }
                }
                return this._fileSize;
            }
            set
            {
                this._fileSize = value;
            }
        }

        public string FileSizeText
        {
            get
            {
                // Unlike FileSize, nothing is cached here and in-memory content takes precedence
                // over the path.
                if (this.FileContent != null)
                {
                    return FileIoHelper.FileSizeText(this.FileContent.Length);
                }
                else if (!string.IsNullOrEmpty(this.FilePath))
                {
                    FileInfo fi = new FileInfo(this.FilePath);
                    return FileIoHelper.FileSizeText(fi.Length);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string FolderPath
        {
            get
            {
                // The directory is always given a trailing backslash: "C:\a\b.txt" gives "C:\a\",
                // and a null FilePath gives just "\".
                return System.IO.Path.GetDirectoryName(this.FilePath) + '\\';
            }
        }

        public bool HasBeenOpened { get; set; }

        public bool IsFileRenamed
        {
            get
            {
                // True whenever any original path is recorded, which both the FileName setter and
                // InitialiseFromDocument do.
                return this.OriginalFilePath != null;
            }
        }

        public bool IsLocalFileNewer
        {
            get
            {
                // False whenever either time is missing, for example when the local file no longer
                // exists.
                if (this.OriginalFileDateTime.HasValue && this.LocalFileDateTime.HasValue)
                {
                    return this.OriginalFileDateTime < this.LocalFileDateTime;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsSelected { get; set; }

        public bool IsTemporaryFile
        {
            get
            {
                // Bytes held in memory are the only test for a temporary file, whatever the paths
                // say.
                return this.FileContent != null;
            }
        }

        public DateTime? LocalFileDateTime
        {
            get
            {
                // Read from disk on each access; null when there is no path or the file is absent.
                if (!string.IsNullOrEmpty(this.FilePath) && File.Exists(this.FilePath))
                {
                    return FileIoHelper.GetFileModifiedTime(this.FilePath);
                }
                return null;
            }
        }

        public DateTime? OriginalFileDateTime { get; set; }

        public string OriginalFilePath { get; set; }

        public string OutlookId { get; set; }

        public int? PersonSubmissionLevelId { get; set; }

        public int? RecordId { get; set; }

        public string ShortCut { get; set; }

        public Ixledor.Dramevio.Lib.Common.DramevioTableId? TableId { get; set; }

        public string TempFilePath { get; set; }

        public int? PermissionGroupId { get; set; }

        #endregion

        #region Methods

        public void OpenFile()
        {
            // A temporary copy is opened in preference to the original path.
            string fileToOpen = this.TempFilePath ?? this.FilePath;

            if (fileToOpen == null)
            {
                // Bytes are written out only when no path exists; storing TempFilePath lets later
                // calls reuse that file instead of writing another.
                if (this.FileContent != null)
                {
                    FileWrapper fileWrapper = new FileWrapper();
                    this.TempFilePath = fileWrapper.CreateTemporaryFile(this.FileName, this.FileContent);
                    fileToOpen = this.TempFilePath;
                }
            }
            // Nothing happens when there is no path, or when the path names a file that does not
            // exist.
            if (fileToOpen != null && File.Exists(fileToOpen))
            {
                Process.Start(fileToOpen);
            }
        }

        public void InitialiseFromDocument(IDocument document)
        {
            // FilePath, OriginalFilePath and TempFilePath all start as the document's local path.
            this.FilePath = document.LocalFilePath;
            this.OriginalFilePath = document.LocalFilePath;
            this.TempFilePath = document.LocalFilePath;
            this.OriginalFileDateTime = document.FileDateTime;
            // Set after OriginalFilePath, so the FileName setter finds it already filled and does
            // not replace it.
            this.FileName = document.FileName;
            // Assigning the document's size fills the cache, so disk and content are not consulted
            // afterwards.
            this.FileSize = document.FileSize;

            this.DocumentId = document.Id;
            this.DocumentFileId = document.DocumentFileId;
            // The primary table and record are preferred, falling back to the document's own table
            // and record.
            this.TableId = document.PrimaryTableId ?? document.TableId;
            this.RecordId = document.PrimaryRecordId ?? document.RecordId;
            this.PermissionGroupId = document.PermissionGroupId;
            CanView(document.PermissionGroupId);
        }
        #endregion
    }
}
