/*
 * Reads and writes document records by calling stored procedures through a data proxy passed to
 * the base class. Each method copies its arguments into a list of named DataParameter objects and
 * passes that list, with a procedure name, to one of four inherited helpers. Execute returns a
 * collection of DocumentSelectDto, ExecuteFirst returns a single one, ExecuteScalar returns an int
 * and ExecuteNonQuery returns a bool. The class keeps no state of its own, so the methods can be
 * called in any order. A document row can get its file in two ways: Insert and
 * UpdateDocumentFileId point it at an existing DocumentFileId, while SingleInsert, SuperInsert and
 * SuperUpdate send the file bytes, header and text along with the document fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data Access Object for documents
    /// </summary>
    public class DocumentDao : BaseDataAccessObject<IDocumentDto, DocumentDto>, IDocumentDao
    {
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="dataProxy">The data proxy</param>
        public DocumentDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Fetches one document by id through the same procedure that Select uses, narrowed to a
        /// single row.
        /// </summary>
        public IDocumentSelectDto SelectFirst(int id, bool includeContent = false, bool includeSearchText = false)
        {
            // StartRowNumber and EndRowNumber are both 1, so the paged procedure is asked for just
            // its first row. Select parameters not listed here are not sent at all, so the
            // procedure's own defaults apply to them.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("IncludeContent", includeContent),
                new DataParameter("StartRowNumber", 1),
                new DataParameter("EndRowNumber", 1),
                new DataParameter("IncludeSearchText", 1)
            };

            // Shares ip_DocumentSelect with Select, so a change to that procedure's parameters or
            // row paging affects both methods.
            return ExecuteFirst<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentSelect", dataParameters);
        }

        /// <summary>
        /// Either id may be null; both are passed through as they are, and the procedure decides
        /// which one identifies the document to return.
        /// </summary>
        public IDocumentSelectDto SelectDocumentForDownload(int? documentId, int? documentFileId, bool includeText)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("DocumentId", documentId),
                new DataParameter("DocumentFileId", documentFileId),
                new DataParameter("IncludeText", includeText),
            };

            // ExecuteFirst returns a single document even though the procedure is named for
            // download rather than for a plain select.
            return ExecuteFirst<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentForDownloadSelect", dataParameters);
        }

        /// <summary>
        /// Returns the stored document data for a job as a single string, or null when the lookup
        /// yields no row.
        /// </summary>
        public string SelectJobDescriptionDocumentData(int jobId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("JobId", jobId)
            };

            // The result is read into the shared single-string DTO type, because the procedure
            // returns one string value rather than a document row.
            var dto = ExecuteFirst<ISingleStringValeSelectDto, Ixledor.Common.DataTransferObjects.SingleStringValeSelectDto>("ip_JobDescriptionDocumentDataSelect", dataParameters);

            // The null-conditional turns a missing row into a null return instead of a
            // NullReferenceException, so callers must handle null.
            return dto?.StringValue;
        }

        /// <summary>
        /// A general-purpose filtered, sorted and paged query where every argument is optional.
        /// Nullable arguments left at null are still sent as parameters, so the procedure must
        /// treat null as "no filter". ownerType is a plain byte and is always sent, with 0 when the
        /// caller omits it.
        /// </summary>
        public ICollection<IDocumentSelectDto> Select(
            int? id = null,
            string idList = null,
            int? currentUserId = null,
            int? recordType = null,
            string recordTypes = null,
            int? categoryListItemId = null,
            string categoryListItemIds = null,
            byte? templateType = null,
            int? groupDocumentId = null,
            int? ownerUserId = null,
            byte ownerType = 0,
            int? tableId = null,
            int? recordId = null,
            bool includeInternal = false, 
            bool includeContent = false,
            bool includeSearchText = false,
            int? startRowNumber = null,
            int? endRowNumber = null,
            int? sortColumn = null,
            byte? sortOrder = null,
            bool? checkedOut = null,
            string outlookId = null,
            string nameFilter = null,
            string extensionFilter = null)
        {
            // Parameter names must match the procedure's parameter names exactly. idList,
            // recordTypes and categoryListItemIds are sent as single strings, and the procedure
            // sets their list format. For paging, SelectFirst gets its single document by passing
            // 1 for both StartRowNumber and EndRowNumber.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("Ids", idList),
                new DataParameter("CurrentUserId", currentUserId),
                new DataParameter("RecordType", recordType),
                new DataParameter("RecordTypes", recordTypes),
                new DataParameter("CategoryListItemId", categoryListItemId),
                new DataParameter("CategoryListItemIds", categoryListItemIds),
                new DataParameter("TemplateType", templateType),
                new DataParameter("GroupDocumentId", groupDocumentId),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("OwnerType", ownerType),
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("IncludeInternal", includeInternal),
                new DataParameter("IncludeContent", includeContent),
                new DataParameter("IncludeSearchText", includeSearchText),
                new DataParameter("StartRowNumber", startRowNumber),
                new DataParameter("EndRowNumber", endRowNumber),
                new DataParameter("SortColumn", sortColumn),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("CheckedOut", checkedOut),
                new DataParameter("OutlookId", outlookId),
                new DataParameter("NameFilter", nameFilter),
                new DataParameter("ExtensionFilter", extensionFilter)
            };

            // Returns every row the procedure yields for the given filters, as a collection of
            // DocumentSelectDto seen through IDocumentSelectDto.
            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentSelect", dataParameters);
        }

        /// <summary>
        /// Lists the documents linked to one table/record pair. primaryOnly is passed through to
        /// limit the result as the procedure defines.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectForRecordSelection(int tableId, int recordId, bool primaryOnly)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("PrimaryOnly", primaryOnly)
            };

            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentForRecordSelectionSelect", dataParameters);
        }

        /// <summary>
        /// Lists the templates of one template type for a user. Unlike Select's byte? templateType,
        /// this method takes the type as an int.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectTemplates(int templateType, int userId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId),
                new DataParameter("TemplateType", templateType),
            };

            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentTemplateSelect", dataParameters);
        }

        /// <summary>
        /// Lists the CV documents for one applicant id.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectCvDocumentsForApplicant(int applicantId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("ApplicantId", applicantId)
            };

            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentCvForApplicantSelect", dataParameters);
        }

        /// <summary>
        /// Sends no parameters at all, so the result depends only on the procedure.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectGlobal()
        {
            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentGlobalSelect");
        }

        /// <summary>
        /// Returns only the first row for the document id, read into the full select DTO; which
        /// columns are filled depends on the procedure.
        /// </summary>
        public IDocumentSelectDto SelectCheckoutStatus(int documentId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", documentId)
            };

            return ExecuteFirst<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentCheckoutStateSelect", dataParameters);
        }

        /// <summary>
        /// Lists CV document data for a person. A null submission id or a null date is sent as a
        /// null parameter rather than left out.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectCvDocumentsForPerson(int personId, int? personSubmissionId, DateTime? lastUpdatedSinceDate)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("PersonId", personId),
                new DataParameter("PersonSubmissionId", personSubmissionId),
                new DataParameter("LastUpdatedSinceDate", lastUpdatedSinceDate)
            };

            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentCvDataSelect", dataParameters);
        }

        /// <summary>
        /// Returns the documents of the given type for one table/record pair, of one category when
        /// categoryListItemId is given.
        /// </summary>
        public ICollection<IDocumentSelectDto> SelectDocumentOfType(int tableId, int recordId, int documentType, int? categoryListItemId)
        {
            // categoryListItemId is always sent, null included; tableId, recordId and documentType
            // are required ints.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("DocumentType", documentType),
                new DataParameter("CategoryListItemId", categoryListItemId)
            };

            return Execute<IDocumentSelectDto, DocumentSelectDto>("ip_DocumentOfTypeBasicSelect", dataParameters);
        }

        /// <summary>
        /// Takes no arguments and returns the procedure's scalar as an int, with no meaning added
        /// here.
        /// </summary>
        public int DeleteOrphanedDocuments()
        {
            return ExecuteScalar<int>("ip_DocumentOrphanedDelete");
        }

        /// <summary>
        /// Renames a document by sending both the display name and the file name. Both ids are
        /// nullable and go to the procedure unchecked. The bool result comes straight from
        /// ExecuteNonQuery.
        /// </summary>
        public bool UpdateFileName(int? modifiedUserId, int? documentId, string name, string fileName)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("DocumentId", documentId),
                new DataParameter("Name", name),
                new DataParameter("FileName", fileName)
            };

            return ExecuteNonQuery("ip_DocumentRenameFileUpdate", dataParameters);
        }

        /// <summary>
        /// Points a document at a different stored file record, the same link Insert sets through
        /// DocumentFileId.
        /// </summary>
        public bool UpdateDocumentFileId(int documentId, int documentFileId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("DocumentId", documentId),
                new DataParameter("DocumentFileId", documentFileId),
            };

            return ExecuteNonQuery("ip_DocumentDocumentFileIdUpdate", dataParameters);
        }

        /// <summary>
        /// Inserts a document together with its file bytes, text and one table/record link in one
        /// procedure call, and returns the ExecuteNonQuery result instead of a new id. Unlike
        /// SuperInsert, fileContent and fileHeader are sent without an explicit DbType, and
        /// encryptionVersion and compressionVersion are nullable here.
        /// </summary>
        public bool SingleInsert(string name, int createdUserId, int tableId, int recordId, string description, string fileName, string fileExtension, DateTime fileDateTime, byte[] fileContent, byte[] fileHeader, byte? encryptionVersion, byte? compressionVersion, long fileSize, string searchText, string readingText, int? categoryListItemId, bool isDefault, int? ownerUserId, string outlookId, int? permissionGroupId)
        {
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("FileContent", fileContent),
                new DataParameter("FileHeader", fileHeader),
                new DataParameter("EncryptionVersion", encryptionVersion),
                new DataParameter("CompressionVersion", compressionVersion),
                new DataParameter("FileDateTime", fileDateTime),
                new DataParameter("FileSize", fileSize),
                new DataParameter("SearchText", searchText),
                new DataParameter("ReadingText", readingText),
                new DataParameter("CreatedUserId", createdUserId),
                new DataParameter("Name", name),
                new DataParameter("Description", description),
                new DataParameter("FileName", fileName),
                new DataParameter("FileExtension", fileExtension),
                new DataParameter("CategoryListItemId", categoryListItemId),
                new DataParameter("IsDefault", isDefault),
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("OutlookId", outlookId),
                new DataParameter("PermissionGroupId", permissionGroupId)
            };

            return ExecuteNonQuery("ip_DocumentSingleInsert", dataParameters);
        }

        /// <summary>
        /// Inserts a document, its file data and its record links in one procedure call. It sends a
        /// required primary table/record pair, an optional secondary pair, and further links as an
        /// XML string passed through unparsed. The int scalar the procedure returns is passed back
        /// as it is.
        /// </summary>
        public int SuperInsert(
            int createdUserId, 
            DateTime? createdDateTime,
            string name, 
            string description,
            string fileName, 
            string fileExtension, 
            int categoryListItemId,
            byte templateType, 
            int? permissionGroupId,
            bool isDefault, 
            int primaryTableId, 
            int primaryRecordId, 
            int? secondaryTableId, 
            int? secondaryRecordId, 
            int? ownerUserId,
            string outlookId, 
            byte[] fileContent, 
            byte[] fileHeader, 
            byte encryptionVersion,
            byte compressionVersion, 
            DateTime fileDateTime, 
            long fileSize,
            string searchText,
            string readingText,
            string additionalRecordLinksXml)
        {
            // CreatedDateTime may be null, and the procedure decides what a null means. The order
            // of entries in this list only affects readability, since every parameter is matched
            // by name.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId),
                new DataParameter("CreatedDateTime", createdDateTime),
                new DataParameter("Name", name),
                new DataParameter("Description", description),
                new DataParameter("FileName", fileName),
                new DataParameter("FileExtension", fileExtension),
                new DataParameter("CategoryListItemId", categoryListItemId),
                new DataParameter("TemplateType", templateType),
                new DataParameter("IsDefault", isDefault),
                new DataParameter("PrimaryTableId", primaryTableId),
                new DataParameter("PrimaryRecordId", primaryRecordId),
                new DataParameter("SecondaryTableId", secondaryTableId),
                new DataParameter("SecondaryRecordId", secondaryRecordId),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("OutlookId", outlookId),
                new DataParameter("FileContent", fileContent) {DbType = DbType.Binary},
                new DataParameter("FileHeader", fileHeader) {DbType = DbType.Binary},
                new DataParameter("EncryptionVersion", encryptionVersion),
                new DataParameter("CompressionVersion", compressionVersion),
                new DataParameter("FileDateTime", fileDateTime),
                new DataParameter("FileSize", fileSize),
                new DataParameter("SearchText", searchText),
                new DataParameter("ReadingText", readingText),
                new DataParameter("AdditionalRecordLinksXml", additionalRecordLinksXml),
                new DataParameter("PermissionGroupId", permissionGroupId)
            };

            // ExecuteScalar is used here because the procedure returns a single value, not rows.
            return ExecuteScalar<int>("ip_DocumentSuperInsert", dataParameters);
        }

        /// <summary>
        /// Updates a document and its file record in one procedure call. Both carry their own
        /// record status, and the record links are sent as an XML string. updateContentIfNull is
        /// passed so the procedure can decide what a null fileContent means, rather than this
        /// method deciding.
        /// </summary>
        public int SuperUpdate(
            int id,
            byte recordStatus,
            int modifiedUserId,
            DateTime? modifiedDateTime,
            string name,
            string description,
            string fileName,
            string fileExtension,
            int categoryListItemId,
            byte templateType,
            int? permissionGroupId,
            bool isDefault,
            int tableId,
            int recordId,
            int? ownerUserId,
            string outlookId,
            int documentFileId,
            byte documentFileRecordStatus,
            bool updateContentIfNull,
            byte[] fileContent,
            byte[] fileHeader,
            byte encryptionVersion,
            byte compressionVersion,
            DateTime fileDateTime,
            long fileSize,
            string searchText,
            string readingText,
            string documentRecordLinkXmlData)
        {
            // FileContent and FileHeader are given DbType.Binary explicitly, as in SuperInsert, so
            // their type does not depend on the array value passed in.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("RecordStatus", recordStatus),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("ModifiedDateTime", modifiedDateTime),
                new DataParameter("Name", name),
                new DataParameter("Description", description),
                new DataParameter("FileName", fileName),
                new DataParameter("FileExtension", fileExtension),
                new DataParameter("CategoryListItemId", categoryListItemId),
                new DataParameter("TemplateType", templateType),
                new DataParameter("PermissionGroupId", permissionGroupId),
                new DataParameter("IsDefault", isDefault),
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("OutlookId", outlookId),
                new DataParameter("DocumentFileId", documentFileId),
                new DataParameter("DocumentFileRecordStatus", documentFileRecordStatus),
                new DataParameter("UpdateContentIfNull", updateContentIfNull),
                new DataParameter("FileContent", fileContent) {DbType = DbType.Binary},
                new DataParameter("FileHeader", fileHeader) {DbType = DbType.Binary},
                new DataParameter("EncryptionVersion", encryptionVersion),
                new DataParameter("CompressionVersion", compressionVersion),
                new DataParameter("FileDateTime", fileDateTime),
                new DataParameter("FileSize", fileSize),
                new DataParameter("SearchText", searchText),
                new DataParameter("ReadingText", readingText),
                new DataParameter("DocumentRecordLinkXmlData", documentRecordLinkXmlData)
            };

            // Returns the procedure's int scalar unchanged; this method gives it no meaning of its
            // own.
            return ExecuteScalar<int>("ip_DocumentSuperUpdate", dataParameters);
        }

        /// <summary>
        /// Inserts a record
        /// </summary>
        /// <param name="dto">The data transfer object</param>
        /// <returns>True if succesfull</returns>
        public override bool Insert(IDocumentDto dto)
        {
            // Links the new document to an already stored file through DocumentFileId; no file
            // bytes are sent on this path. dto.Id is not read here, because the procedure produces
            // the id.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
                new DataParameter("FileName", dto.FileName),
                new DataParameter("FileExtension", dto.FileExtension),
                new DataParameter("DocumentFileId", dto.DocumentFileId),
                new DataParameter("CategoryListItemId", dto.CategoryListItemId),
                new DataParameter("TemplateType", dto.TemplateType),
                new DataParameter("IsDefault", dto.IsDefault),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("OwnerUserId", dto.OwnerUserId),
                new DataParameter("OutlookId", dto.OutlookId),
                new DataParameter("PermissionGroupId", dto.PermissionGroupId)
            };
            // The returned id is written back to the dto before the check, so the caller's object
            // holds the new id even if it is 0.
            dto.Id = ExecuteScalar<int>("ip_DocumentInsert", dataParameters);
            // A positive id counts as success. For example, a returned 57 sets dto.Id to 57 and
            // returns true, while a returned 0 sets dto.Id to 0 and returns false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates a record
        /// </summary>
        /// <param name="dto">The document</param>
        /// <returns>True if succesfull</returns>
        public override bool Update(IDocumentDto dto)
        {
            // Only these fields are sent. Changes to other dto properties, such as CreatedUserId,
            // TemplateType or TableId, are not written by this call. Id picks the row, and
            // CheckedOutDocumentActivityHistoryId carries the checkout link.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus",dto.RecordStatus),
                new DataParameter("ModifiedUserId",dto.ModifiedUserId),
                new DataParameter("Name",dto.Name),
                new DataParameter("FileName",dto.FileName),
                new DataParameter("FileExtension",dto.FileExtension),
                new DataParameter("DocumentFileId",dto.DocumentFileId),
                new DataParameter("CategoryListItemId",dto.CategoryListItemId),
                new DataParameter("Description",dto.Description),
                new DataParameter("IsDefault",dto.IsDefault),
                new DataParameter("RecordId",dto.RecordId),
                new DataParameter("OwnerUserId",dto.OwnerUserId),
                new DataParameter("CheckedOutDocumentActivityHistoryId",dto.CheckedOutDocumentActivityHistoryId),
                new DataParameter("OutlookId",dto.OutlookId),
                new DataParameter("PermissionGroupId",dto.PermissionGroupId),
            };

            // Success is whatever ExecuteNonQuery reports for the procedure call; no id is read
            // back.
            return ExecuteNonQuery("ip_DocumentUpdate", dataParameters);
        }

        /// <summary>
        /// Deletes a record
        /// </summary>
        /// <param name="dto">The object to delete</param>
        /// <returns>True if succesfull</returns>
        public override bool Delete(IDocumentDto dto)
        {
            // Only dto.Id is read, so any other properties on the dto have no effect on the
            // delete.
            var dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            // The bool from ExecuteNonQuery is returned unchanged as the success flag.
            return ExecuteNonQuery("ip_DocumentDelete", dataParameters);
        }
    }
}
