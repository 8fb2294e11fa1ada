/*
 * Manages a temporary on-disk copy of an email attachment. The static Create overloads place the
 * file in its own random folder under the application temp path, either by copying an existing
 * file or by writing supplied bytes with set timestamps. Callers then read, open or refresh the
 * file, and HasChanged compares its current write time with the one recorded at creation. Dispose
 * deletes the file and, when it lies under the temp path, its folder; weak copies share the path
 * but never delete it.
 */
using System;
using System.Diagnostics;
using System.IO;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class EmailFileAttachment : IEmailFileAttachment, IDisposable
	{
		private static string _tempFolderPath;

		private bool _isDisposed;


		/// <summary>
		/// Resolved once per type through IoC, so the container must be configured before this
		/// class is first touched.
		/// </summary>
		static EmailFileAttachment()
		{
			_tempFolderPath = IoC.Resolve<IApplicationDataManager>().TempFolderPath;
		}

		/// <summary>
		/// Backstop so temp files go away if an owner never disposes; Dispose suppresses this after
		/// its first run.
		/// </summary>
		~ EmailFileAttachment()
		{
			Dispose();
		}


		private FileInfo FileInfo { get; set; }

		/// <summary>
		/// When true, Dispose returns at once, leaving the file to the instance it was copied from.
		/// </summary>
		private bool IsWeakReferenceFilePath { get; set; }


		public IDocument Document { get; private set; }


		#region IEmailFileAttachment Members

		public DateTime FileDateTime
		{
			get { return FileInfo.LastWriteTime; }
		}

		public string FilePath { get; private set; }

		public long FileSize
		{
			get { return FileInfo.Length; }
		}

		public bool HasChanged
		{
			// FileInfo caches its values, so call RefreshFileInfo after an external edit or the
			// newer write time may not show.
			get { return FileDateTime > OriginalFileDateTime; }
		}

		public DateTime OriginalFileDateTime { get; private set; }

		public string OriginalFileName { get; private set; }

		public string NewFileName { get; set; }

		public string DisplayFileName => NewFileName ?? OriginalFileName;

	    public bool HasBeenOpened { get; private set; }

		public string OriginalFilePath { get; private set; }

		public bool DeleteAfterProcess { get; set; }


		/// <summary>
		/// Shares FileInfo and FilePath but not NewFileName, OriginalFilePath or HasBeenOpened.
		/// </summary>
		public IEmailFileAttachment CreateWeakCopy()
		{
			return new EmailFileAttachment {
				Document = null,
				FileInfo = FileInfo,
				FilePath = FilePath,
				IsWeakReferenceFilePath = true,
				OriginalFileDateTime = OriginalFileDateTime,
				OriginalFileName = OriginalFileName
			};
		}


		public static EmailFileAttachment Create(IFileAttachment fileAttachment)
		{
			// if the attachment doesn't have the content, rely on the path
			if (fileAttachment.FileContent == null) {
				// The copied file keeps its source name; the attachment's name is only applied
				// later, in OpenFile.
				var attachment = Create(fileAttachment.FilePath);
				attachment.NewFileName = fileAttachment.FileName;
				return attachment;
			}

			return Create(fileAttachment.FileName, fileAttachment.FileContent);
		}

		public static EmailFileAttachment Create(string sourceFilePath)
		{
			if (! File.Exists(sourceFilePath)) {
				throw new FileNotFoundException(sourceFilePath);
			}


			// create a temp folder
			string pathPart = FileIoHelper.GetRandomFolderName();
			var tempFolderPath = Path.Combine(_tempFolderPath, pathPart);
			Directory.CreateDirectory(tempFolderPath);

			// copy the file
			string fileName = Path.GetFileName(sourceFilePath);
			string filePath = Path.Combine(tempFolderPath, fileName);
			// No overwrite flag is needed because the target folder was just created.
			File.Copy(sourceFilePath, filePath);
			var fileInfo = new FileInfo(filePath);

			return new EmailFileAttachment {
				Document = null,
				FileInfo = fileInfo,
				FilePath = filePath,
				IsWeakReferenceFilePath = false,
				OriginalFileDateTime = fileInfo.LastWriteTime,
				OriginalFileName = fileName,
				OriginalFilePath = sourceFilePath
			};
		}

		public static EmailFileAttachment Create(string fileName, byte[] fileContent, IDocument document = null)
		{
			// create a temp folder
			string pathPart = FileIoHelper.GetRandomFolderName();
			string filePath = Path.Combine(_tempFolderPath, pathPart);
			Directory.CreateDirectory(filePath);

			// write the file to disk
			fileName = Path.GetFileName(fileName);
			filePath = Path.Combine(filePath, fileName);
			// The same value is written to disk and stored as OriginalFileDateTime, so HasChanged
			// stays false until the file is edited.
			var fileDateTime = document?.FileDateTime ?? DateTime.Now;
			FileIoHelper.WriteActionWithRetries(
				() => {
					File.WriteAllBytes(filePath, fileContent);
					File.SetCreationTime(filePath, fileDateTime);
					File.SetLastWriteTime(filePath, fileDateTime);
					File.SetLastAccessTime(filePath, fileDateTime);
				});
			var fileInfo = new FileInfo(filePath);

			return new EmailFileAttachment {
				Document = document,
				FileInfo = fileInfo,
				FilePath = filePath,
				IsWeakReferenceFilePath = false,
				OriginalFileDateTime = fileDateTime,
				OriginalFileName = fileName
			};
		}


		public void Dispose()
		{
			if (IsWeakReferenceFilePath) {
				return;
			}
			if (_isDisposed) {
				return;
			}

			try {
				// delete the file and its temporary folder
				if (FilePath != null && File.Exists(FilePath)) {
					FileIoHelper.DeleteFile(FilePath);
					// if the InvariantCultureIgnoreCase ist removed, the operation is allways false
					if (FilePath.StartsWith(_tempFolderPath, StringComparison.InvariantCultureIgnoreCase))
					{
						// Removes the random folder made by Create; a source file outside the temp
						// path keeps its folder.
						FileIoHelper.DeleteFolder(Path.GetDirectoryName(FilePath));
					}
				}
			}
			catch (Exception ex) {
				Log.Warning("EmailFileAttachment.Dispose() " + ex.Message);
			}
			finally {
				// Set even after a failed delete, which is only logged, so the delete is not
				// retried.
				_isDisposed = true;
				GC.SuppressFinalize(this);
			}
		}

		public byte[] GetFileContent()
		{
			return FileIoHelper.GetBytesFromFile(FilePath);
		}

		/// <summary>
		/// Opens the file (or folder) this instance references.
		/// </summary>
		public void OpenFile()
		{
			if (FilePath == null || ! File.Exists(FilePath)) {
				throw new FileNotFoundException(FilePath);
			}

			// rename temp file if necessary: copy temp file to a new unique file name
			if (! HasBeenOpened && NewFileName != null && !string.Equals(Path.GetFileName(FilePath), NewFileName, StringComparison.CurrentCultureIgnoreCase)) {
				// unique temporary file name
				var filePath = Path.Combine(Path.GetDirectoryName(FilePath), Path.GetFileName(NewFileName));
				if (! File.Exists(filePath)) {
					File.Copy(FilePath, filePath);
					if (! File.Exists(filePath)) {
						return;
					}
				}

				// use the renamed file
				FilePath = filePath;
			}

			Process.Start(FilePath);

			// Set only after the start succeeds, so a failed start lets a later call retry the
			// rename.
			HasBeenOpened = true;
		}

		public void RefreshFileInfo()
		{
			// Reads size and write time afresh for FileSize, FileDateTime and HasChanged.
			FileInfo = new FileInfo(FilePath);
		}

		#endregion
	}
}
