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
    /// The class that will handle data access aspect of the DocumentRecordLink business logic
    /// </summary>
    public class DocumentRecordLinkDao :
        BaseDataAccessObject<IDocumentRecordLinkDto, DocumentRecordLinkDto>,
        IDocumentRecordLinkDao
    {
        /// <summary>
        /// Constructor accepting the underlying data access proxy object
        /// </summary>
        /// <param name="dataProxy">dataProxy implementation</param>
        public DocumentRecordLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Method to select records using the procedure
        /// </summary>
        /// <param name="tableId">table id on which to select the data</param>
        /// <param name="recordId">record id on which to select the data</param>
        /// <param name="documentId">document id on which to select the data</param>
        /// <returns>DocumentRecordLink DTO collection</returns>
        public ICollection<IDocumentRecordLinkSelectDto> Select(int? tableId = null, int? recordId = null,
            int? documentId = null)
        {
            // Each filter is optional; a null value is passed through so the procedure can ignore
            // it, meaning a call with no arguments asks for all links the procedure will return.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("DocumentId", documentId)
            };

            return Execute<IDocumentRecordLinkSelectDto, DocumentRecordLinkSelectDto>(
                "ip_DocumentRecordLinkSelect", parameters);
        }

        /// <summary>
        /// Method to execute an insert row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Insert(IDocumentRecordLinkDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("DocumentId", dto.DocumentId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("IsPrimary", dto.IsPrimary)
            };

            // The new link id comes back as a scalar and is stored on the dto; zero or less is
            // reported as failure.
            dto.Id = ExecuteScalar<int>("ip_DocumentRecordLinkInsert", parameters);
            return dto.Id > 0;
        }

        /// <summary>
        /// Method to execute an update row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Update(IDocumentRecordLinkDto dto)
        {
            // Only the record status can change on an existing link; document, table, record and
            // primary flag are fixed once inserted.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("RecordStatus", dto.RecordStatus)
            };

            return ExecuteNonQuery("ip_DocumentRecordLinkUpdate", parameters);
        }

        /// <summary>
        /// Method to execute an delete row
        /// </summary>
        /// <param name="dto">the data transfer object</param>
        /// <returns>true/false indicating success</returns>
        public override bool Delete(IDocumentRecordLinkDto dto)
        {
            var parameters = new List<IDataParameter> {new DataParameter("Id", dto.Id)};

            return ExecuteNonQuery("ip_DocumentRecordLinkDelete", parameters);
        }
    }
}
