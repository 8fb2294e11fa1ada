#region

using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

#endregion

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The class that will handle data access aspect of the DocumentFile business logic
    /// </summary>
    public class DocumentFileDao : BaseDataAccessObject<IDocumentFileDto, DocumentFileDto>,
        IDocumentFileDao
    {
        /// <summary>
        /// Constructor accepting the underlying data access proxy object
        /// </summary>
        /// <param name="dataProxy">dataProxy implementation</param>
        public DocumentFileDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Method to select a record using the procedure
        /// </summary>
        /// <param name="id">id of the record</param>
        /// <param name="includeContent">flag indicating whether the file content should be included or not</param>
        /// <param name="includePlainText">flag indicating whether the plain text should be included or not</param>
        /// <returns>Document File DTO</returns>
        public IDocumentFileSelectDto SelectFirst(int id, bool includeContent = false, bool includePlainText = false)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("IncludeContent", includeContent),
                new DataParameter("IncludePlainText", includePlainText)
            };

            // The same procedure backs both single and list selection; passing only Id here leaves
            // IdList unset, and ExecuteFirst takes the first row, so a missing id yields no
            // document rather than an error.
            return ExecuteFirst<IDocumentFileSelectDto, DocumentFileSelectDto>("ip_DocumentFileSelect", parameters);
        }

        /// <summary>
        /// Method to select records using the procedure by a comma delimited list of id values
        /// </summary>
        /// <param name="idList">a comma delimited list of id values</param>
        /// <param name="includeContent">flag indicating whether the file content should be included or not</param>
        /// <param name="includePlainText">flag indicating whether the plain text should be included or not</param>
        /// <returns>Document File DTO</returns>
        public ICollection<IDocumentFileSelectDto> SelectByIdList(string idList, bool includeContent = false,
            bool includePlainText = false)
        {
            // Id is passed as null so the procedure filters by the comma delimited list alone; an
            // empty or null list is sent through unchanged and its result is whatever the
            // procedure returns for it.
            return Select(null, idList, includeContent, includePlainText);
        }

        /// <summary>
        /// Method to get the document plain text
        /// Will try to fetch the reading text first, and will default to searching text if that is empty
        /// </summary>
        /// <param name="documentFileId">the document file id</param>
        /// <returns>the document file plain text</returns>
        public string SelectPlainText(int documentFileId)
        {
            // Content is excluded because only the text columns are needed, which keeps the file
            // bytes off the wire.
            var documentFile = SelectFirst(documentFileId, false, true);

            // Reading text wins only when it is non-null; an empty reading text is returned as is
            // and does not fall through to search text. A missing record returns null.
            return documentFile?.ReadingText ?? documentFile?.SearchText;
        }

        /// <summary>
        /// Method to update the file content of a document file
        /// </summary>
        /// <param name="id">the document file id</param>
        /// <param name="fileContent">the new file content</param>
        /// <param name="modifiedUserId">the id of the user making the change</param>
        /// <returns>true/false indicating success</returns>
        public bool UpdateDocumentFileContent(int id, byte[] fileContent, int modifiedUserId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("FileContent", fileContent, ParameterDirection.Input) {DbType = DbType.Binary}
            };

            return ExecuteNonQuery("ip_DocumentFileContentUpdate", parameters);
        }

        #region Base Methods

        /// <summary>
        /// Method to execute an insert row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Insert(IDocumentFileDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("FileContent", dto.FileContent, ParameterDirection.Input) { DbType = DbType.Binary },
                new DataParameter("FileHeader", dto.FileHeader, ParameterDirection.Input) { DbType = DbType.Binary },
                new DataParameter("DocumentId", dto.DocumentId),
                new DataParameter("EncryptionVersion", dto.EncryptionVersion),
                new DataParameter("CompressionVersion", dto.CompressionVersion),
                new DataParameter("FileDateTime", dto.FileDateTime),
                new DataParameter("FileSize", dto.FileSize),
                new DataParameter("SearchText", dto.SearchText),
                new DataParameter("ReadingText", dto.ReadingText),
                new DataParameter("IsDefault", dto.IsDefault),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId)
            };

            // The insert procedure returns the new identity as a scalar; it is written back onto
            // the dto so callers can use it immediately.
            dto.Id = ExecuteScalar<int>("ip_DocumentFileInsert", parameters);
            // Any id of zero or below is treated as a failed insert, even though no exception was
            // raised.
            return dto.Id > 0;
        }

        /// <summary>
        /// Method to execute an update row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Update(IDocumentFileDto dto)
        {
            // Unlike insert, update sends no DocumentId, TableId, RecordId or IsDefault, so those
            // values cannot be changed through this method.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("FileContent", dto.FileContent, ParameterDirection.Input) { DbType = DbType.Binary },
                new DataParameter("FileHeader", dto.FileHeader, ParameterDirection.Input) { DbType = DbType.Binary },
                new DataParameter("EncryptionVersion", dto.EncryptionVersion),
                new DataParameter("CompressionVersion", dto.CompressionVersion),
                new DataParameter("FileDateTime", dto.FileDateTime),
                new DataParameter("SearchText", dto.SearchText),
                new DataParameter("ReadingText", dto.ReadingText),
                new DataParameter("FileSize", dto.FileSize)
            };

            return ExecuteNonQuery("ip_DocumentFileUpdate", parameters);
        }

        /// <summary>
        /// Method to execute an delete row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Delete(IDocumentFileDto dto)
        {
            var parameters = new List<IDataParameter> {new DataParameter("Id", dto.Id)};

            return ExecuteNonQuery("ip_DocumentFileDelete", parameters);
        }

        /// <summary>
        /// Method to execute the document replace procedure
        /// </summary>
        /// <param name="buzzWord">the buzzword to match</param>
        /// <param name="replaceBuzzWord">the replace buzzword</param>
        /// <returns>true/false indicating success</returns>
        public bool BuzzWordUpdate(string buzzWord, string replaceBuzzWord)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("BuzzWord", buzzWord),
                new DataParameter("ReplacementBuzzWord", replaceBuzzWord),
                new DataParameter("LogMessage", false)
            };

            return ExecuteNonQuery("ip_BuzzWordReplaceUpdate", parameters);
        }

        /// <summary>
        /// Method to run the CV Document text update stored procedure
        /// </summary>
        /// <param name="personId">the person id</param>
        /// <returns>true/false indicating success</returns>
        public bool UpdateCvDocumentSearchText(int personId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("PersonId", personId)
            };

            // Refreshes the search text of CV documents for one person only, as scoped by the
            // PersonId parameter.
            return ExecuteNonQuery("ip_UpdateCvDocumentSearchText", parameters);
        }

        /// <summary>
        /// A private method to provide the common execution logic - can accept an id or comma delimited list of ids
        /// </summary>
        /// <param name="id">the id to use</param>
        /// <param name="idList">the comma delimited list of ids</param>
        /// <param name="includeContent">flag indicating whether the file content should be included or not</param>
        /// <param name="includePlainText">flag indicating whether the plain text should be included or not</param>
        /// <returns>Document File DTO collection</returns>
        private ICollection<IDocumentFileSelectDto> Select(int? id, string idList, bool includeContent = false,
            bool includePlainText = false)
        {
            // Exactly one of id or idList is expected to carry a value; the other is sent as null
            // so the shared procedure can tell which filter applies.
            List<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("IdList", idList),
                new DataParameter("IncludeContent", includeContent),
                new DataParameter("IncludePlainText", includePlainText)
            };

            return Execute<IDocumentFileSelectDto, DocumentFileSelectDto>("ip_DocumentFileSelect", parameters);
        }

        #endregion
    }
}
