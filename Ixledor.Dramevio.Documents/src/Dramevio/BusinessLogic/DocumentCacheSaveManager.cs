/*
 * Writes cached documents, their files and their record links to the data sources in a fixed
 * order, recording each commit in a shared DocumentCacheLog and saving that log through
 * UpdateCache after every step. SaveDocuments first completes a document whose id was left in
 * LastCommittedDocumentId. It then repeatedly inserts the first pending document and its file,
 * stores the file id on the document, and inserts that document's record links.
 * SaveDocumentFileUpdates rewrites the content of files that already exist. CacheObject must be
 * set by SaveDocuments or SetDocumentCacheObject before SaveDocumentFileUpdates runs. Most
 * failures go to AddError and return false, while consistency checks throw.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
	using System;
	using System.IO;

	using Ixledor.Common.BusinessObjects;
	using Ixledor.Common.Interfaces.BusinessObjects;
	using Ixledor.Common.Lib.Extensions;
	using Ixledor.Common.Lib.Helpers;
	using Ixledor.Common.Lib.Infrastructure;
	using Ixledor.Common.Lib.Infrastructure.BinaryData;
	using Ixledor.Dramevio.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Common;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

	/// <summary>
	/// DocumentCacheSaveManager: The manager class used to save documents in cache to data sources.
	/// </summary>
	public abstract class DocumentCacheSaveManager : BaseCacheSaveManager, IDocumentCacheSaveManager
	{
		#region Private Fields

		/// <summary>
		/// Created on first use by the properties below and kept for the life of the instance.
		/// </summary>
		private DocumentManager _documentManager;
		private DocumentRecordLinkManager _documentLinkManager;
		private DocumentFileManager _documentFileManager;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentCacheSaveManager"/>
		/// class.
		/// </summary>
		/// <param name="cacheObject">The cache object.</param>
		/// <param name="filePath">The file path.</param>
		protected DocumentCacheSaveManager(IBaseRecordSaveCacheObject cacheObject, string filePath)
			: base(cacheObject, filePath)
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Shared log read by every save step; it is dereferenced without a null check.
		/// </summary>
		private DocumentCacheLog CacheObject { get; set; }

		/// <summary>
		/// Resolves IBinaryDataHelper from IoC only on the first access.
		/// </summary>
		private DocumentManager DocumentManager
		{
			get
			{
				return
					this._documentManager ??
					(this._documentManager =
						new DocumentManager(IoC.Resolve<IBinaryDataHelper>()));
			}
		}

		private DocumentFileManager DocumentFileManager
		{
			get
			{
				return
					this._documentFileManager ??
					(this._documentFileManager =
						new DocumentFileManager(IoC.Resolve<IBinaryDataHelper>()));
			}
		}

		private DocumentRecordLinkManager DocumentRecordLinkManager
		{
			get
			{
				return
					this._documentLinkManager ??
					(this._documentLinkManager = new DocumentRecordLinkManager());
			}
		}
		
		/// <summary>
		/// Saves the documents.
		/// </summary>
		/// <param name = "cacheObject">The cache object.</param>
		/// <returns></returns>
		protected bool SaveDocuments(DocumentCacheLog cacheObject)
		{
			this.CacheObject = cacheObject;

			// A positive id means a document was inserted but its file id and links were not
			// finished, so that work is completed before any new document.
			if (this.CacheObject.LastCommittedDocumentId > 0)
			{
				// Captured first because UpdateDocumentFileId clears LastCommittedDocumentId.
				var documentId = CacheObject.LastCommittedDocumentId;

				if (!this.UpdateDocumentFileId(CacheObject.LastCommittedDocumentId, CacheObject.LastCommittedDocumentFileId))
				{
					return false;
				}

				if (!this.SaveRecordLinksForDocument(documentId))
				{
					return false;
				}
			}
			
			if (this.CacheObject.Documents?.Count > 0)
			{
				// The loop never removes an entry itself; if a successful pass leaves Documents[0]
				// in place, the same document is inserted again.
				while (this.CacheObject.Documents.Count > 0)
				{
					var document = CacheObject.Documents[0];
					// Looked up by the cached id, before SaveSingleDocument overwrites document.Id
					// with the new one.
					var documentFile = this.CacheObject.GetDocumentFileForDocumentId(document.Id);

					if (!this.SaveSingleDocument(document))
					{
						return false;
					}

					if (documentFile == null)
					{
						// The document is already committed at this point, and
						// LastCommittedDocumentId holds its new id, so the next run resumes at the
						// first block.
						var errorHeader = string.Format("The document file was not found for document 'id {0}", CacheObject.LastCommittedDocumentId);
						this.AddError(errorHeader);
						throw new Exception(errorHeader);
					}
					
					documentFile.DocumentId = document.Id;
					// Taken before the save so the check below can confirm that the committed file
					// left DocumentFiles.
					var x = cacheObject.DocumentFiles.Count;
					
					if (!this.SaveSingleDocumentFile(documentFile))
					{
						return false;
					}

					// ensure the doc file was removed
					if (x == cacheObject.DocumentFiles.Count)
					{
						// This is also reached when the file commit returned false, since
						// SaveSingleDocumentFile then changes nothing and still returns true.
						throw new Exception("DocumentCacheSaveManager.SaveSingleDocumentFile() failed to remove the DocumentFile after insert");
					}

					// Kept before UpdateDocumentFileId clears the log's last-committed values.
					var id = CacheObject.LastCommittedDocumentId;
					if (!this.UpdateDocumentFileId(CacheObject.LastCommittedDocumentId, CacheObject.LastCommittedDocumentFileId))
					{
						return false;
					}

					if (!this.SaveRecordLinksForDocument(id))
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Saves the document file updates.
		/// </summary>
		/// <returns></returns>
		protected bool SaveDocumentFileUpdates()
		{
			// A null or empty list means there is nothing to update.
			if ((this.CacheObject.DocumentFiles?.Count ?? 0) == 0)
			{
				return true;
			}
			
			// don't use foreach because we ned to remove any matches as we find them, and avoid the modified during enumeration error
			for (var i = this.CacheObject.DocumentFiles.Count - 1; i >= 0; i--)
			{
				var documentFile = this.CacheObject.DocumentFiles[i];

				// New files are inserted through SaveDocuments; this pass only rewrites existing
				// rows.
				if (documentFile.IsNew)
				{
					continue;
				}

				try
				{
					// A false result leaves the entry in the list and records no error.
					if (this.DocumentFileManager.UpdateDocumentContent(documentFile.Id, documentFile.FileContent, StaticUserProxy.UserProxy.User.Id))
					{
						// The old id and the new id are the same because an update keeps the row
						// id.
						this.CacheObject.UpdateDocumentFileAsCommitted(documentFile.Id, documentFile.Id);
						this.UpdateCache();
					}
				}
				catch (Exception ex)
				{
					this.AddError(ex.Message);
					return false;
				}
			}

			return true;
		}

		private bool UpdateDocumentFileId(int documentId, int documentFileId)
		{
			try
			{
				if (!this.DocumentManager.UpdateDocumentFileId(documentId, documentFileId))
				{
					return false;
				}

				// Cleared only after the data source accepts the link, so a failure keeps the
				// values for a retry.
				this.CacheObject.ClearLastCommittedDocumentInformation();
				this.UpdateCache();
			}
			catch (Exception ex)
			{
				this.AddError(ex.Message);
				return false;
			}
			
			return true;
		}

		private bool SaveSingleDocument(IDocument document)
		{
			// The insert works on a clone, so the cached document keeps its old id until the
			// commit succeeds.
			var ws = this.DocumentManager.CreateWorkSpaceForInsert(document.Clone<IDocument>(true, false));
			var oldId = document.Id;
			int newId;

			try
			{
				if (ws.Commit(true))
				{
					newId = ws.Item.Id;

					// For example, a document cached as 5 and inserted as 120 has entries keyed to
					// 5 remapped to 120 before its file and links are saved.
					this.CacheObject.LastCommittedDocumentId = newId;
					this.CacheObject.UpdateNewDocumentId(oldId, newId);
					this.CacheObject.UpdateDocumentAsCommitted(oldId, newId);
					document.Id = newId;
					this.CacheObject.AddCommittedDocument(document);
					this.UpdateCache();
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				this.AddError(ex.Message);
				return false;
			}

			return true;
		}

		private bool SaveSingleDocumentFile(IDocumentFile documentFile)
		{
			// A missing or empty path fails before anything is read or committed.
			if (!this.CheckFilePath(documentFile.DownloadedFilePath))
			{
				return false;
			}

			try
			{
				if (!documentFile.IsNew)
				{
					// An existing file is reloaded from the data source, and its content is then
					// replaced with the downloaded file.
					documentFile = this.DocumentFileManager.SelectFirst(documentFile.Id, false, false);
				}
				
				var ws = this.DocumentFileManager.CreateWorkSpace(documentFile.Clone<IDocumentFile>(true, true));
				var oldId = documentFile.Id;

				var fi = new FileInfo(documentFile.DownloadedFilePath);

				ws.Item.FileContent = FileIoHelper.GetBytesFromFile(documentFile.DownloadedFilePath);
				ws.Item.FileSize = fi.Length;
				// The creation time is used, not the last write time.
				ws.Item.FileDateTime = fi.CreationTime;

				if (ws.Commit(true))
				{
					var newId = ws.Item.Id;

					this.CacheObject.LastCommittedDocumentFileId = newId;
					this.CacheObject.UpdateNewDocumentFileId(oldId, newId);
					this.CacheObject.UpdateDocumentFileAsCommitted(oldId, newId);
					this.UpdateCache();
				}
			}
			catch (Exception ex)
			{
				this.AddError(ex.Message);
				return false;
			}

			return true;
		}

		private bool SaveRecordLinksForDocument(int documentId)
		{
			// Having no link list counts as success.
			if (this.CacheObject.DocumentLinks == null)
			{
				return true;
			}

			// The link count on entry, compared after a commit to confirm that the committed link
			// was removed.
			var x = this.CacheObject.DocumentLinks.Count;

			// Links of other documents are stepped over; each commit has to remove its link from
			// DocumentLinks for the loop to move on.
			var i = 0;
			while (i < this.CacheObject.DocumentLinks.Count)
			{
				var links = this.CacheObject.DocumentLinks[i];

				if (links.DocumentId == documentId)
				{
					try
					{
						var ws = this.DocumentRecordLinkManager.CreateWorkSpaceForInsert(links.Clone<DocumentRecordLink>(true, false));
						var oldId = links.Id;

						if (ws.Commit(true))
						{
							// The removal from DocumentLinks is expected here; the index is not
							// advanced.
							CacheObject.UpdateDocumentLinkAsCommitted(oldId, ws.Item.Id);

							// ensure that the record was cleared
							if (x == this.CacheObject.DocumentLinks.Count)
							{
								throw new Exception("The method DocumentCacheSaveManager.SaveRecordLinksForDocument() failed because it did not manage to clear a document after creation.");
							}

							this.UpdateCache();
						}
						else
						{
							return false;
						}
					}
					catch (Exception ex)
					{
						this.AddError(ex.Message);
						return false;
					}
				}
				else
				{
					i++;
				}
			}

			return true;
		}

		private bool CheckFilePath(string filePath)
		{
			// This catches both an unset path and a file that was deleted after download.
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
			{
				this.AddError(string.Format("The file path '{0}' does not exist!", filePath));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Lets a subclass set the log for SaveDocumentFileUpdates without running SaveDocuments.
		/// </summary>
		protected void SetDocumentCacheObject(DocumentCacheLog cacheObject)
		{
			this.CacheObject = cacheObject;
		}

		#endregion
	}
}
