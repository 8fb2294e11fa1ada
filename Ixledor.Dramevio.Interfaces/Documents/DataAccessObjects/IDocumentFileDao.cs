using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentFileDao : IBaseDataAccessObject<IDocumentFileDto>
    {
        /// <summary>
        /// Method to select a record using the procedure
        /// </summary>
        /// <param name="id">id of the record</param>
        /// <param name="includeContent">flag indicating whether the file content should be included or not</param>
        /// <param name="includePlainText">flag indicating whether the plain text should be included or not</param>
        /// <returns>Document File DTO</returns>
        IDocumentFileSelectDto SelectFirst(int id, bool includeContent = false, bool includePlainText = false);
        /// <summary>
        /// Method to select records using the procedure by a comma delimited list of id values
        /// </summary>
        /// <param name="idList">a comma delimited list of id values</param>
        /// <param name="includeContent">flag indicating whether the file content should be included or not</param>
        /// <param name="includePlainText">flag indicating whether the plain text should be included or not</param>
        /// <returns>Document File DTO</returns>
        ICollection<IDocumentFileSelectDto> SelectByIdList(string idList, bool includeContent = false, bool includePlainText = false);
        /// <summary>
        /// Method to get the document plain text
        /// Will try to fetch the reading text first, and will default to searching text if that is empty
        /// </summary>
        /// <param name="documentFileId">the document file id</param>
        /// <returns>the document file plain text</returns>
        string SelectPlainText(int documentFileId);
        /// <summary>
        /// Method to update the file content of a document file
        /// </summary>
        /// <param name="id">the document file id</param>
        /// <param name="fileContent">the new file content</param>
        /// <param name="modifiedUserId">the id of the user making the change</param>
        /// <returns>true/false indicating success</returns>
        bool UpdateDocumentFileContent(int id, byte[] fileContent, int modifiedUserId);
        /// <summary>
        /// Method to execute the document replace procedure
        /// </summary>
        /// <param name="buzzWord">the buzzword to match</param>
        /// <param name="replaceBuzzWord">the replace buzzword</param>
        /// <returns>true/false indicating success</returns>
        bool BuzzWordUpdate(string buzzWord, string replaceBuzzWord);
        /// <summary>
        /// Method to run the CV Document text update stored procedure
        /// </summary>
        /// <param name="personId">the person id</param>
        /// <returns>true/false indicating success</returns>
        bool UpdateCvDocumentSearchText(int personId);
    }
}
