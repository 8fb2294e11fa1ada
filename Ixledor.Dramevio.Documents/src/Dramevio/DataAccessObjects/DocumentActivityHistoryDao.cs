/*
 * Reads and writes document activity history rows through stored procedures, using the base class
 * helpers ExecuteScalar, ExecuteNonQuery and Execute. Both public select methods pass through one
 * private Select, which always sends Id, DocumentId and ActivityType parameters and passes null
 * for any filter the caller does not supply. Insert writes the id returned by its procedure back
 * onto the dto. Update and Delete return the boolean result of ExecuteNonQuery.
 */
namespace Ixledor.Dramevio.DataAccessObjects;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using System.Collections.Generic;
using System.Data;
using System.Linq;

/// <summary>
/// The optional data proxy defaults to null and is handed straight to the base data-access class.
/// </summary>
public class DocumentActivityHistoryDao(IDataProxy dataProxy = null) : BaseDataAccessObject<IDocumentActivityHistoryDto, DocumentActivityHistoryDto>(dataProxy), IDocumentActivityHistoryDao
{
    #region Public Methods

    /// <summary>
    /// Passes only the id, with both other filters null, and returns the first mapped row, or null
    /// when the procedure returns no rows.
    /// </summary>
    public IDocumentActivityHistorySelectDto SelectById(int id)
    {
        return Select(id, null, null).FirstOrDefault();
    }

    public ICollection<IDocumentActivityHistorySelectDto> Select(int documentId, byte? activityType = null)
    {
        // The null literal cannot convert to int, so this call binds to the private overload
        // taking int? and does not recurse into this method.
        return Select(null, documentId, activityType);
    }

    public override bool Insert(IDocumentActivityHistoryDto dto)
    {
        IList<IDataParameter> parameterList = new List<IDataParameter>
        {
            new DataParameter("CreatedUserId", dto.CreatedUserId),
            new DataParameter("DocumentId", dto.DocumentId),
            new DataParameter("ActivityType", dto.ActivityType),
            new DataParameter("MachineName", dto.MachineName),
            new DataParameter("Details", dto.Details),
            new DataParameter("DocumentFileId", dto.DocumentFileId),
            new DataParameter("LocalFilePath", dto.LocalFilePath)
        };
        // Overwrites dto.Id with the scalar result whether or not the insert succeeded, so a
        // result of 0 replaces any id the caller set. The method then returns true only for a
        // positive id.
        dto.Id = ExecuteScalar<int>("ip_DocumentActivityHistoryInsert", parameterList, CommandType.StoredProcedure);
        return dto.Id > 0;
    }

    public override bool Update(IDocumentActivityHistoryDto dto)
    {
        // DocumentId and CreatedUserId are not passed, so this call does not supply them to the
        // update procedure.
        IList<IDataParameter> parameterList = new List<IDataParameter>
        {
            new DataParameter("Id", dto.Id),
            new DataParameter("RecordStatus", dto.RecordStatus),
            new DataParameter("ModifiedUserId", dto.ModifiedUserId),                    
            new DataParameter("ActivityType", dto.ActivityType),
            new DataParameter("MachineName", dto.MachineName),
            new DataParameter("Details", dto.Details),
            new DataParameter("DocumentFileId", dto.DocumentFileId),
            new DataParameter("LocalFilePath", dto.LocalFilePath)
        };
        return ExecuteNonQuery("ip_DocumentActivityHistoryUpdate", parameterList, CommandType.StoredProcedure);
    }

    public override bool Delete(IDocumentActivityHistoryDto dto)
    {
        IList<IDataParameter> parameterList = new List<IDataParameter>
        {
            new DataParameter("Id", dto.Id)
        };
        return ExecuteNonQuery("ip_DocumentActivityHistoryDelete", parameterList, CommandType.StoredProcedure);
    }
    #endregion
    
    #region Private Methods
    /// <summary>
    /// Each argument becomes a parameter even when it is null. The rows are mapped into
    /// DocumentActivityHistorySelectDto instances and returned through the select interface.
    /// </summary>
    private ICollection<IDocumentActivityHistorySelectDto> Select(int? id = null, int? documentId = null, byte? activityType = null)
    {

        IList<IDataParameter> parameterList = new List<IDataParameter>
        {
            new DataParameter("Id", id),
            new DataParameter("DocumentId", documentId),
            new DataParameter("ActivityType", activityType)
        };         

        return Execute<IDocumentActivityHistorySelectDto, DocumentActivityHistorySelectDto>("ip_DocumentActivityHistorySelect", parameterList, CommandType.StoredProcedure);
    }
    #endregion
}
