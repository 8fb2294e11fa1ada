#region

using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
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
using Ixledor.Dramevio.Validators;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    ///     Provides a data manager for managing the DocumentFile records.
    /// </summary>
    public class DocumentFileManager
        : BaseBusinessObjectManager<IDocumentFile, BusinessObjects.DocumentFile, IDocumentFileSelectDto, IDocumentFileDto>,
            IDocumentFileManager
    {
        /// <summary>
        /// This is the same DAO instance that is passed to the base class.
        /// </summary>
        private readonly IDocumentFileDao _dao;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DocumentFileManager" /> class.
        /// </summary>
        /// <param name="binaryDataHelper">The binary data helper.</param>
        public DocumentFileManager(IBinaryDataHelper binaryDataHelper)
            : this(new DocumentFileDao(null), new DocumentFileAdaptor(binaryDataHelper), null, null)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DocumentFileManager" /> class.
        /// </summary>
        /// <param name="binaryDataHelper">The binary data helper.</param>
        /// <param name="dataProxy">The Data Proxy object.</param>
        /// <param name="managerOptionMode">The manager Option Mode.</param>
        public DocumentFileManager(IBinaryDataHelper binaryDataHelper, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null)
            : this(new DocumentFileDao(dataProxy), new DocumentFileAdaptor(binaryDataHelper), managerOptionMode, null)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DocumentFileManager" /> class.
        /// </summary>
        /// <param name="binaryDataHelper">The binary data helper.</param>
        /// <param name="userProxy">The user Proxy object.</param>
        /// <param name="dataProxy">The Data Proxy object.</param>
        /// <param name="managerOptionMode">The Manager Option Mode.</param>
        public DocumentFileManager(IBinaryDataHelper binaryDataHelper, IUserProxy userProxy = null,
            IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new DocumentFileDao(dataProxy), new DocumentFileAdaptor(binaryDataHelper), managerOptionMode,
                userProxy)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DocumentFileManager" /> class.
        /// </summary>
        /// <param name="dao">The DataAccess Object, in the case of mocking.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="managerOptionMode">The manager Option Mode.</param>
        /// <param name="userProxy">The user Proxy object.</param>
        public DocumentFileManager(IDocumentFileDao dao,
            ICommonWorkspaceAdaptor<IDocumentFile, IDocumentFileSelectDto, IDocumentFileDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            // A typed reference is kept because the base class only sees the generic DAO, and the
            // file-specific queries need IDocumentFileDao.
            _dao = dao;
            // The table id is fixed for document file records.
            TableId = 145;
        }

        /// <summary>
        ///     Check if the current workspace has changed any other non content than purpose etc
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        public bool IgnoreUnchangedContents(IWorkspace<IDocumentFile> workspace)
        {
            // Only an update has a source to compare against; inserts and deletes always report a
            // change.
            if (workspace.Mode == WorkspaceAction.Update)
            {
                // Header and content are compared byte by byte, and null counts as different from
                // any array, even an empty one. Two nulls count as equal.
                if (workspace.Item.FileHeader != null)
                {
                    if (workspace.Source.FileHeader == null ||
                        !workspace.Item.FileHeader.SequenceEqual(workspace.Source.FileHeader))
                    {
                        return false;
                    }
                }
                else if (workspace.Source.FileHeader != null)
                {
                    return false;
                }

                if (workspace.Item.FileContent != null)
                {
                    if (workspace.Source.FileContent == null ||
                        !workspace.Item.FileContent.SequenceEqual(workspace.Source.FileContent))
                    {
                        return false;
                    }
                }
                else if (workspace.Source.FileContent != null)
                {
                    return false;
                }

                // Reaching here means header and content match the source, so only other fields
                // such as purpose can have changed.
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Select a single record of this data type from the database by it's Id.
        /// </summary>
        /// <param name="id">The Id of the record to select.</param>
        /// <param name="includeContent">Whether to include the file content.</param>
        /// <param name="includePlainText">Whether to include the plain text.</param>
        /// <returns>The record that was selected.</returns>
        public IDocumentFile SelectFirst(int id, bool includeContent, bool includePlainText)
            => RunToAdaptor(() => _dao.SelectFirst(id, includeContent, includePlainText));

        /// <summary>
        ///     Gets only the Document  data.
        /// </summary>
        /// <param name="idList">The record Id's.</param>
        /// <param name="includeContent">Whether to include the file content.</param>
        /// <returns>The records found.</returns>
        public ICollection<IDocumentFile> SelectByIdList(IList<int> idList, bool includeContent = true)
            => RunToListAdaptor(
                () => _dao.SelectByIdList(ListHelper.ConvertIntListToCommaString(idList), includeContent, false),
                false);

        /// <summary>
        ///     Provides a way to select plain text for the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        public string GetPlainText(int id) => _dao.SelectPlainText(id);

        /// <summary>
        ///     Updates the search text for a document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="searchText">The search Text</param>
        /// <returns>
        ///     <c>true</c> if the transaction was sucessful; otherwise, <c>false</c>.
        /// </returns>
        public bool UpdateSearchText(int documentId, string searchText)
        {
            // Only files already loaded in Items are searched, and the first file with a matching
            // DocumentId wins. If none matches, fileToEdit stays null and the workspace is created
            // from null.
            IDocumentFile fileToEdit = null;
            foreach (var documentFile in Items)
            {
                if (documentFile.DocumentId == documentId)
                {
                    fileToEdit = documentFile;
                    break;
                }
            }

            var workspace = CreateWorkSpace(fileToEdit);

            workspace.Item.SearchText = searchText;
            // The document id is set again so that a workspace built from null still points at the
            // right document.
            workspace.Item.DocumentId = documentId;
            // The boolean passed to Commit is handed on as given, and a failed commit is reported
            // as false.
            if (!workspace.Commit(true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Updates the document file content.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="fileContent">Content of the file.</param>
        /// <param name="modifiedUserId">The modified user ID.</param>
        public bool UpdateDocumentContent(int id, byte[] fileContent, int modifiedUserId)
        {
            // This writes the content straight through the DAO and skips the workspace, the
            // validator and IgnoreUnchangedContents.
            var result = _dao.UpdateDocumentFileContent(id, fileContent, modifiedUserId);
            if (result)
            {
                // The cached item is only refreshed after the database write succeeds, so a failed
                // write leaves the cache unchanged. Items that are not loaded are skipped.
                var item = ItemById(id);
                if (item != null)
                {
                    item.FileContent = fileContent;
                }
            }

            return result;
        }

        /// <summary>
        ///     Updates all buzz words in CV document.
        /// </summary>
        /// <param name="buzzWord">The buzzword.</param>
        /// <param name="replaceBuzzWord">The replacement text</param>
        public bool BuzzWordUpdate(string buzzWord, string replaceBuzzWord) =>
            _dao.BuzzWordUpdate(buzzWord, replaceBuzzWord);


        /// <summary>
        ///     Update the CV document search text.
        /// </summary>
        /// <param name="personId">The person id.</param>
        public bool UpdateCvDocumentSearchText(int personId) => _dao.UpdateCvDocumentSearchText(personId);

        /// <summary>
        ///     Gets the data validator.
        /// </summary>
        /// <returns>The data validator.</returns>
        protected override IBaseDataValidator<IDocumentFile> GetDataValidator() => new DocumentFileValidator(this);

        /// <summary>
        ///     Assigns the record id.
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        /// <param name="sourceId">The source id.</param>
        /// <param name="targetId">The target id.</param>
        protected override void AssignRecordId(IWorkspace<IDocumentFile> workspace, int sourceId, int targetId)
        {
            // Only a file whose DocumentId still holds the source id is moved to the target id.
            // For example, with source -1 and target 57, a file at -1 becomes 57 and a file at 12
            // is left alone.
            if (workspace.Item.DocumentId != sourceId)
            {
                return;
            }

            workspace.Item.DocumentId = targetId;
        }
    }
}
