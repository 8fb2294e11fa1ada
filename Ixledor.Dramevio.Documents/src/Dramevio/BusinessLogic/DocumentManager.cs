using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.DataProxies.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Linq;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	///     Document Manager - set up document records and data.
	///     This manager should only be used in Thin Client, the Fat Client uses the Document workspace manager.
	/// </summary>
	public class DocumentManager : BaseBusinessObjectManager<IDocument, BusinessObjects.Document, IDocumentSelectDto, IDocumentDto>, IDocumentManager
	{
		private readonly IDocumentDao _dao;

		/// <summary>
		///     Contructor
		/// </summary>
		/// <param name="binaryDataHelper"></param>
		public DocumentManager(IBinaryDataHelper binaryDataHelper)
			: this(new DocumentDao(), new DocumentAdaptor(binaryDataHelper), ManagerOptionMode.Query)
		{
		}

		/// <summary>
		///     Contructor. Sets manager with a specific mode in the query only.
		/// </summary>
		/// <param name="managerOptionMode"></param>
		/// <param name="binaryDataHelper"></param>
		/// <param name="dataProxy"></param>
		public DocumentManager(IBinaryDataHelper binaryDataHelper, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DocumentDao(dataProxy), new DocumentAdaptor(binaryDataHelper), managerOptionMode)
		{
		}

		/// <summary>
		///     Contructor
		/// </summary>
		/// <param name="managerOptionMode"></param>
		/// <param name="binaryDataHelper"></param>
		/// <param name="dataProxy"></param>
		/// <param name="userProxy"></param>
		public DocumentManager(IBinaryDataHelper binaryDataHelper, IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DocumentDao(dataProxy), new DocumentAdaptor(binaryDataHelper), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		///     Constructor
		/// </summary>
		public DocumentManager(IDocumentDao dao, ICommonWorkspaceAdaptor<IDocument, IDocumentSelectDto, IDocumentDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The DAO is kept in its concrete interface type so document-specific calls can be
			// made beyond what the base class offers.
			_dao = dao;
			// TableId marks this manager as the Document table for the base class.
			TableId = (int)DramevioTableId.Document;
		}

		/// <summary>
		/// Select first item in the collection doing any transaltion/formatting as appropriate
		/// for the output.
		/// </summary>
		/// <param name="id">Database identity of record to select</param>
		/// <param name="includeSearchText"></param>
		/// <returns></returns>
		/// <date>04/02/2020</date>
		public new IDocument SelectFirst(int id, bool includeSearchText = false)
		{
			// The base SelectFirst is hidden so the search text flag can be passed; the second DAO
			// argument is always false here.
			return RunToAdaptor(() => _dao.SelectFirst(id, false, includeSearchText));
		}

		/// <summary>
		///     Select document
		/// </summary>
		/// <param name="documentId">Specific document to select, only used when the document is using document file record table</param>
		/// <param name="documentFileId">Specific document file to select, only used when the document is using batch file record table</param>
		/// <param name="includeText">specify whether to include the text record or not</param>
		/// <returns></returns>
		public IDocument SelectDocumentForDownload(int? documentId, int? documentFileId, bool includeText)
		{
			return RunToAdaptor(() => _dao.SelectDocumentForDownload(documentId, documentFileId, includeText));
		}

		/// <summary>
		///     Select list of Document transient collections where filtered by one or more of the following
		/// </summary>
		/// <param name="currentUserId">
		///     If passed, then restricts the result set to documents available to the current user, using
		///     the permissions logic inside the stored procedure. This should only ever be used in the
		///     Thin Client, and the generated SQL is cached over threads so this should never be passed
		///     null.
		/// </param>
		/// <param name="idList">Select Document by a (comma) delimted list of Id's</param>
		/// <param name="recordTypes">Select Document by a collection of Document Types</param>
		/// <param name="categoryListItemId">Select Document by a specific category list item id</param>
		/// <param name="categoryListItemIds">Select Document by a set of category list item Ids</param>
		/// <param name="templateType">Select templates by specific type</param>
		/// <param name="groupDocumentId">For batch files, groups multiple files into a single document</param>
		/// <param name="ownerUserId">Gets documents for specific user</param>
		/// <param name="ownerType">Determines the type of owner</param>
		/// <param name="tableId">For returning documents for a specific table</param>
		/// <param name="recordId">For returning documents for a specific record</param>
		/// <param name="includeInternal">Used with tableId and/or recordId to extend the search for internal attachments</param>
		/// <param name="includeContent">specify whether to include the content record or not</param>
		/// <param name="startRowNumber">For pagination. The first row to be returned</param>
		/// <param name="endRowNumber">For pagination. The last row to be returned</param>
		/// <param name="includeSearchText"></param>
		/// <param name="sortColumn">Used for sorting when paging - must be an IRequestFieldFilterEnum integer from IDocumentSelectDto</param>
		/// <param name="sortOrder">Used for sorting when paging - 0 for descending or 1 for ascending</param>
		/// <param name="checkedOut">Only valid in the mobile app to restrict document list by if it is checked out or not. Do not modify if not certain of usage.</param>
		/// <param name="outlookId"></param>
		/// <param name="nameFilter"></param>
		/// <param name="extensionFilter"></param>
		/// <returns></returns>
		public ICollection<IDocument> Select(  // Only parameters currently required for Thin Client are exposed here
			// add other parameters taken from the sp as required
			int? currentUserId = null,
			IEnumerable<int> idList = null,
			IEnumerable<DocumentType> recordTypes = null,
			int? categoryListItemId = null,
			IEnumerable<int> categoryListItemIds = null,
			DocumentTemplateType? templateType = null,
			int? groupDocumentId = null,
			int? ownerUserId = null,
			DocumentOwnerType ownerType = DocumentOwnerType.None,
			DramevioTableId? tableId = null,
			int? recordId = null,
			bool includeInternal = false,
			bool includeContent = false,
			int? startRowNumber = null,
			int? endRowNumber = null,
			bool includeSearchText = false,
			int? sortColumn = null,
			SortOrder? sortOrder = null,
			bool checkedOut = false,
			string outlookId = null,
			string nameFilter = null,
			string extensionFilter = null)
		{

            // Each list filter is flattened to a comma string for the stored procedure. Null enums
            // stay null rather than being cast, and ownerType is always sent, with None as its
            // default. The trailing false asks the adaptor for a non-transient list.
            return RunToListAdaptor(
				() => _dao.Select(
					null,
					ListHelper.ConvertIntListToCommaString(idList),
					currentUserId,
					null,
					recordTypes == null ? null : ListHelper.ConvertIntListToCommaString(recordTypes.Cast<int>()),
					categoryListItemId,
					categoryListItemIds == null ? null : ListHelper.ConvertIntListToCommaString(categoryListItemIds),
					templateType == null ? null : (byte?)templateType,
					groupDocumentId,
					ownerUserId,
					(byte)ownerType,
					(int?)tableId,
					recordId,
					includeInternal,
					includeContent,
					includeSearchText,
					startRowNumber,
					endRowNumber,
					sortColumn,
					sortOrder == null ? null : (byte?)sortOrder,
					checkedOut,
					outlookId,
                    nameFilter,
                    extensionFilter),
				false);
		}

		/// <summary>
		///     Select list of Document transient collections where filtered by one or more of the following
		/// </summary>
		/// <param name="tableId">Used for returning all documents where record id and table match</param>
		/// <param name="recordId">Used for returning all documents where record id and table match</param>
		/// <param name="primaryOnly">Whether the documents to select may exist on multiple or the only one to select</param>
		/// <returns></returns>
		public ICollection<IDocument> SelectForRecordSelection(
			DramevioTableId tableId,
			int recordId,
			bool primaryOnly)
		{
			return RunToListAdaptor(() => _dao.SelectForRecordSelection((int)tableId, recordId, primaryOnly), false);
		}

		/// <summary>
		///     Select document templates - merges the collection with templates already selected
		/// </summary>
		/// <param name="templateType"></param>
		/// <param name="userId"></param>
		/// <param name="merge"></param>
		/// <returns>Transient collection of Templates</returns>
		public ICollection<IDocument> SelectTemplates(
			DocumentType templateType,
			int userId,
			bool merge)
		{
			// With merge set the result is joined to templates already held by the manager and
			// returned as transient; without it a fresh non-transient list is built.
			return merge
				? RunToListAdaptorWithMerge(() => _dao.SelectTemplates((int)templateType, userId), true)
				: RunToListAdaptor(() => _dao.SelectTemplates((int)templateType, userId), false);
		}

		/// <summary>
		///     Allows the selection of all attachments with specific tableId and recordId.
		/// </summary>
		/// <param name="tableId">Used for returning all documents where record id and table match</param>
		/// <param name="recordId">Used for returning all documents where record id and table match</param>
		/// <param name="userId">Determines the unassigned documents that belong to this workspace</param>
		/// <param name="fromDate"></param>
		/// <param name="toDate"></param>
		/// <returns></returns>
		public ICollection<IDocument> Select(
			DramevioTableId tableId,
			int recordId,
			int? userId,
			DateTime? fromDate = null,
			DateTime? toDate = null)
		{
			// Only tableId and recordId are passed on; userId, fromDate and toDate do not change
			// the result.
			return Select(tableId: tableId, recordId: recordId);
		}

		/// <summary>
		///     Retrieves all default global documents not assigned to a record
		/// </summary>
		public ICollection<IDocument> SelectGlobal()
		{
			// Updates are turned off before selecting, so documents read here are not tracked for
			// saving.
			DisableUpdates();
			return RunToListAdaptor(() => _dao.SelectGlobal(), false);
		}

		/// <summary>
		///     Selects all documents with same category that belong to the specific record
		/// </summary>
		/// <param name="documentId">Specific document to select</param>
		public ICollection<IDocument> SelectRelated(int documentId)
		{
			// The positional arguments follow the DAO parameter order used by the full Select, so
			// documentId goes in as groupDocumentId and owner type is passed as 0 with content
			// included. The source document itself is then filtered out of the result, so a
			// document never appears among its own related items.
			return RunToListAdaptor(() => _dao.Select(null, null, null, null, null, null, null, null, documentId, null, 0, null, null, false, true)
				.Where(i => !i.Id.Equals(documentId)).ToList(), true);
		}

		/// <summary>
		///     Selects all internal attachment documents that are assigned to a particular batch
		///     file (batch file id assigned to "group document id")
		/// </summary>
		public ICollection<IDocument> SelectInternalAttachments()
		{
			// Only internal attachments are asked for; no batch or group id is given, so the
			// result is not limited to one batch file.
			var recordTypes = new[] { DocumentType.InternalAttachment };
			return Select(recordTypes: recordTypes);
		}

		/// <summary>
		///     Selects all CV documents for ITrack, optionally select only for a particular person
		/// </summary>
		/// <param name="personId">Used if not null to select documents for a person</param>
		/// <param name="personSubmissionId"></param>
		/// <param name="lastUpdatedSinceDate"></param>
		/// <param name="asTransient">specify if documents are going to be transient or not</param>
		public ICollection<IDocument> SelectCvDocumentsForPerson(
			int personId,
			int? personSubmissionId,
			DateTime? lastUpdatedSinceDate,
			bool asTransient = true)
		{
			// Updates are turned off whatever asTransient says, so even a non-transient list of
			// CVs is not tracked for saving.
			DisableUpdates();
			return RunToListAdaptor(() => _dao.SelectCvDocumentsForPerson(personId, personSubmissionId, lastUpdatedSinceDate), asTransient);
		}

		/// <summary>
		///     Selects all batch file documents that are assigned to a particular workspace like Active User
		/// </summary>
		/// <param name="templateType">Limits the templates to only the specified template type</param>
		/// <param name="mergeTemplateType">Limits the templates to only the specified merge document type</param>
		/// <param name="ownerUserId">Determines the users assigned that belong to this workspace</param>
		/// <param name="ownerType">Determines the type of document owner</param>
		public ICollection<IDocument> SelectInternalTemplates(
			DocumentTemplateType templateType,
			DocumentType mergeTemplateType,
			int? ownerUserId = null,
			DocumentOwnerType ownerType = DocumentOwnerType.None)
		{
			// The single merge type is the only record type filter, combined with the template
			// type and owner given.
			var recordTypes = new List<DocumentType> { mergeTemplateType };
			return Select(recordTypes: recordTypes, templateType: templateType, ownerUserId: ownerUserId, ownerType: ownerType);
		}

		/// <summary>
		///     Selects all of the current document checkout status's
		/// </summary>
		/// <param name="documentId"></param>
		public IDocument SelectCheckoutStatus(int documentId)
		{
			return RunToAdaptor(() => _dao.SelectCheckoutStatus(documentId));
		}

		/// <summary>
		///     Selects specified types of documents in a record:
		/// </summary>
		/// <param name="tableId">Used for returning all documents where record id and table match</param>
		/// <param name="recordId">Used for returning all documents where record id and table match</param>
		/// <param name="documentTypes">Collection of document types to specify those documents to select</param>
		/// <param name="includeInternal">Used with tableId and/or recordId to extend the search for internal attachments</param>
		/// <returns></returns>
		public ICollection<IDocument> SelectDocumentTypes(
			DramevioTableId tableId,
			int recordId,
			IEnumerable<DocumentType> documentTypes,
			bool includeInternal = false)
		{
			// documentTypes is enumerated to build the type list, so it must not be null; owner
			// type goes in as 0.
			return RunToListAdaptor(() => _dao.Select(null, null, null, null, ListHelper.ConvertIntListToCommaString(documentTypes.Cast<int>()), null, null, null, null, null, 0, (int?)tableId, recordId, includeInternal), false);
		}

		/// <summary>
		///     Selects all Document Templates of a given type
		/// </summary>
		/// <param name="templateType"></param>
		/// <param name="templateDocumentTypes">
		///     Specifies that only specific document types should be selected as templates
		/// </param>
		/// <param name="includeContent">Whether to include file content or not</param>
		/// <param name="ownerUserId">Determines the users assigned that belong to this workspace</param>
		/// <param name="ownerType">Determines the type of document owner</param>
		public ICollection<IDocument> SelectTemplateTypes(DocumentTemplateType templateType, IEnumerable<DocumentType> templateDocumentTypes, bool includeContent, int? ownerUserId = null, DocumentOwnerType ownerType = DocumentOwnerType.User)
		{
			// The DAO can return one row per link, so a document linked several times comes back
			// more than once; grouping by Id keeps the first row of each and the list is then
			// ordered by Name, giving one entry per document.
			return RunToListAdaptor(() => _dao.Select(null, null, null, null, ListHelper.ConvertIntListToCommaString(templateDocumentTypes.Cast<int>()), null, null, (byte)templateType, null, ownerUserId, (byte)ownerType, null, null, false, includeContent).GroupBy(i => i.Id).Select(i => i.First()).OrderBy(i => i.Name).ToList(), false);
		}

		/// <summary>
		///     Selects all CV documents for a specific person application.
		///     Hiring and ITrack should not be performing the same actions.
		///     Whilst an applicant should only have one CV, there is
		///     nothing to prevent multiple CVs for an application
		/// </summary>
		/// <param name="recordId"></param>
		/// <returns></returns>
		public ICollection<IDocument> SelectCvDocumentsForApplicant(int recordId)
		{
			return RunToListAdaptor(() => _dao.SelectCvDocumentsForApplicant(recordId), false);
		}

		/// <summary>
		///     Selects all documents with the specified document type (e.g. for online job postings, each job description is
		///     returned)
		/// </summary>
		/// <param name="tableId">Used for returning all documents where record id and table match</param>
		/// <param name="recordId">Used for returning all documents where record id and table match</param>
		/// <param name="documentType">The type of document to be returned in the result set</param>
		/// <param name="categoryListItemId">  </param>
		/// <param name="asTransient">specify if documents are going to be transient or not</param>
		/// <returns></returns>
		public ICollection<IDocument> SelectDocumentOfType(
			DramevioTableId tableId,
			int recordId,
			DocumentType documentType,
			int? categoryListItemId = null,
			bool asTransient = true)
		{
			// Updates are only turned off when a non-transient list is asked for; a transient list
			// leaves the update setting as it is.
			if (!asTransient) DisableUpdates();
			return RunToListAdaptor(() => _dao.SelectDocumentOfType((int)tableId, recordId, (int)documentType, categoryListItemId), asTransient);
		}

		#region Manager Updating
		public int SuperInsert(
			IDocument document,
			DramevioTableId primaryTableId,
			int primaryRecordId,
			DramevioTableId? secondaryTableId,
			int? secondaryRecordId,
			IEnumerable<IDocumentRecordLink> additionalRecordLinksXml)
		{
			// A missing CreatedUserId falls back to the current user from the static user proxy,
			// so this needs a logged-in user. A missing category is sent as 0 and a missing file
			// date as the local server time.
			return _dao.SuperInsert(
				document.CreatedUserId ?? StaticUserProxy.UserProxy.User.Id,
				document.CreatedDateTime,
				document.Name,
				document.Description,
				document.FileName,
				document.FileExtension,
				document.CategoryListItemId ?? 0,
				(byte)document.TemplateType,
				document.PermissionGroupId,
				document.IsDefault,
				(int)primaryTableId,
				primaryRecordId,
				(int?)secondaryTableId,
				secondaryRecordId,
				document.OwnerUserId,
				document.OutlookId,
				document.FileContent,
				document.FileHeader,
				(byte)PackVersion.V1,
				(byte)PackVersion.V2,
				document.FileDateTime ?? DateTime.Now,
				document.FileSize,
				document.SearchText,
				document.ReadingText,
				additionalRecordLinksXml.ToXmlSqlParameter());
		}

		/// <summary>
		///     Ensures that the specified document is the only document that has been selected as default
		/// </summary>
		/// <param name="documentId"></param>
		public void UpdateThisDocumentAsDefault(int documentId)
		{
			var d = ItemById(documentId);
			// An id not held in the loaded Items leaves every flag untouched, with no error
			// raised.
			if (d == null) return;
			foreach (var item in Items)
			{
				// Only documents of the same RecordType as the chosen one lose their default flag;
				// defaults of other types stay. This works only on Items already loaded in the
				// manager, so the chosen document must have been selected before the call, and no
				// change is written here.
				if (item.Id != d.Id && item.RecordType == d.RecordType && item.IsDefault) item.IsDefault = false;
			}
		}

		/// <summary>
		///     Deletes all orphaned documents in the database.
		/// </summary>
		/// <returns></returns>
		public int DeleteOrphanedDocuments()
		{
			// Returns the count the DAO reports for deleted orphaned documents.
			return _dao.DeleteOrphanedDocuments();
		}

		public bool UpdateDocumentFileId(int documentId, int documentFileId)
		{
			return _dao.UpdateDocumentFileId(documentId, documentFileId);
		}

		/// <summary>
		///     Returns a document for each job description selected for the online job posting
		/// </summary>
		/// <param name="jobId">The job to retrieve the job description documents for</param>
		/// <returns>A collection of job description documents for the specified job</returns>
		public ICollection<IDocument> SelectJobDescriptionDocuments(int jobId)
		{
			var jobDescriptionDocumentXml = _dao.SelectJobDescriptionDocumentData(jobId);

			// A null result from the DAO gives an empty collection rather than null, so callers
			// can enumerate it directly.
			return jobDescriptionDocumentXml == null ? new Collection<IDocument>() : XmlDataHelper.MapXmlData<IDocument>(jobDescriptionDocumentXml);
		}
		
		public bool SingleInsert(IBinaryDataHelper binaryDataHelper, string name, int createdUserId, DramevioTableId tableId, int recordId, string description, string fileName, string fileExtension, DateTime fileDateTime, byte[] fileContent, byte[] fileHeader, PackVersion? encryptionVersion, PackVersion? compressionVersion, long fileSize, string searchText, string readingText, int? categoryListItemId, bool isDefault, int? ownerUserId, string outlookId, int? permissionGroupId)
		{
			// Content and header are unpacked with the helper passed in before reaching the DAO,
			// while the given encryption and compression versions are still stored with them; a
			// null version is sent as a null byte.
			return _dao.SingleInsert(name, createdUserId, (int)tableId, recordId, description, fileName, fileExtension, fileDateTime, binaryDataHelper.UnPack(fileContent), binaryDataHelper.UnPack(fileHeader), encryptionVersion == null ? null : (byte?)encryptionVersion, compressionVersion == null ? null : (byte?)compressionVersion, fileSize, searchText, readingText, categoryListItemId, isDefault, ownerUserId, outlookId, permissionGroupId);
        }

        #endregion
        /// <summary>
        ///     Renames a document to a different name.
        /// </summary>
        /// <param name="documentId">The id of the document to be renamed</param>
        ///  <param name="name">The name of the document to be renamed</param>
        /// <param name="newFileName">The new file name.</param>
        /// <returns>True if the name was updated successfully; otherwise, False</returns>
        public bool RenameDocumentFileName(int documentId, string name, string newFileName)
		{
			// The rename is recorded against the current user from the static user proxy, so a
			// logged-in user is needed.
			return _dao.UpdateFileName(StaticUserProxy.UserProxy.User.Id, documentId, name, newFileName);
		}

		/// <summary>
		///     Returns the data validator instance of the manager. This should be extended in the concrete
		///     version of the manager class as many times as needed.
		/// </summary>
		/// <returns>Instance of data validator for the manager</returns>
		protected override IBaseDataValidator<IDocument> GetDataValidator()
		{
			// A new validator is built on each call, bound to this manager.
			return new DocumentValidator(this);
		}
	}
}
