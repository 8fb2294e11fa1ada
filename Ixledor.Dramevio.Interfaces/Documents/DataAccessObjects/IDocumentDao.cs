using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentDao : IBaseDataAccessObject<IDocumentDto>
    {
        /// <summary>
        /// Fetches a single document by id through the general document select procedure. File
        /// content is only requested when includeContent is true.
        /// </summary>
        IDocumentSelectDto SelectFirst(int id, bool includeContent = false, bool includeSearchText = false);
        /// <summary>
        /// Either documentId or documentFileId may be null. Which of the two the procedure uses to
        /// find the row is decided in the stored procedure.
        /// </summary>
        IDocumentSelectDto SelectDocumentForDownload(int? documentId, int? documentFileId, bool includeText);
        /// <summary>
        /// Lists the documents linked to one record. When primaryOnly is true, the procedure is
        /// asked to limit the list to primary links.
        /// </summary>
        ICollection<IDocumentSelectDto> SelectForRecordSelection(int tableId, int recordId, bool primaryOnly);
        ICollection<IDocumentSelectDto> SelectTemplates(int templateType, int userId);
        /// <summary>
        /// Takes no parameters, so the set of documents returned is decided entirely by
        /// ip_DocumentGlobalSelect.
        /// </summary>
        ICollection<IDocumentSelectDto> SelectGlobal();
        /// <summary>
        /// personSubmissionId and lastUpdatedSinceDate are optional filters. When they are null,
        /// they are still sent, as null parameters.
        /// </summary>
        ICollection<IDocumentSelectDto> SelectCvDocumentsForPerson(int personId, int? personSubmissionId, DateTime? lastUpdatedSinceDate);
        /// <summary>
        /// Reads the document's checkout state into a DocumentSelectDto. The result is null when
        /// the procedure returns no row.
        /// </summary>
        IDocumentSelectDto SelectCheckoutStatus(int documentId);
        ICollection<IDocumentSelectDto> SelectCvDocumentsForApplicant(int applicantId);
        /// <summary>
        /// Returns the documents of the given type for one table/record pair.
        /// </summary>
        ICollection<IDocumentSelectDto> SelectDocumentOfType(int tableId, int recordId, int documentType, int? categoryListItemId);
        /// <summary>
        /// Inserts the document, its file content and its record links in a single stored procedure
        /// call. Unlike Insert, it takes both a primary and an optional secondary table/record
        /// pair. Any further links are passed as XML in additionalRecordLinksXml.
        /// </summary>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, string name, string description, string fileName, string fileExtension, int categoryListItemId, byte templateType, int? permissionGroupId, bool isDefault, int primaryTableId, int primaryRecordId, int? secondaryTableId, int? secondaryRecordId, int? ownerUserId, string outlookId, byte[] fileContent, byte[] fileHeader, byte encryptionVersion, byte compressionVersion, DateTime fileDateTime, long fileSize, string searchText, string readingText, string additionalRecordLinksXml);
        /// <summary>
        /// Deletes documents as decided by ip_DocumentOrphanedDelete and returns the procedure's
        /// scalar result as an int.
        /// </summary>
        int DeleteOrphanedDocuments();
        /// <summary>
        /// Points the document at a different file row.
        /// </summary>
        bool UpdateDocumentFileId(int documentId, int documentFileId);
        string SelectJobDescriptionDocumentData(int jobId);
        /// <summary>
        /// Inserts a document together with its file content. It returns the ExecuteNonQuery result
        /// rather than the new id, so callers that need the id should use SuperInsert.
        /// </summary>
        bool SingleInsert(string name, int createdUserId, int tableId, int recordId, string description, string fileName, string fileExtension, DateTime fileDateTime, byte[] fileContent, byte[] fileHeader, byte? encryptionVersion, byte? compressionVersion, long fileSize, string searchText, string readingText, int? categoryListItemId, bool isDefault, int? ownerUserId, string outlookId, int? permissionGroupId);
        /// <summary>
        /// Renames the document and its stored file name together in one call. The return value is
        /// the result of ExecuteNonQuery.
        /// </summary>
        bool UpdateFileName(int? modifiedUserId, int? documentId, string name, string fileName);
        /// <summary>
        /// General document query. Every argument is optional and is passed to ip_DocumentSelect as
        /// it stands, with null values included. Filtering, paging and sorting are all done by the
        /// stored procedure.
        /// </summary>
        ICollection<IDocumentSelectDto> Select(int? id = null, string idList = null, int? currentUserId = null, int? recordType = null, string recordTypes = null, int? categoryListItemId = null, string categoryListItemIds = null, byte? templateType = null, int? groupDocumentId = null, int? ownerUserId = null, byte ownerType = 0, int? tableId = null, int? recordId = null, bool includeInternal = false, bool includeContent = false, bool includeSearchText = false, int? startRowNumber = null, int? endRowNumber = null, int? sortColumn = null, byte? sortOrder = null, bool? checkedOut = null, string outlookId = null, string nameFilter = null, string extensionFilter = null);
    }
}
