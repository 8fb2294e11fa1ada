/*
 * Maps structured-data records to stored procedure calls. Each method builds a list of input
 * parameters from its argument and hands it, with a procedure name, to a base-class executor.
 * Select returns the rows for one id as select DTOs. Insert stores the procedure's scalar result
 * in dto.Id, and Update and Delete send that Id back, so a DTO can be inserted and later updated
 * or deleted as the same object. No state is kept between calls beyond the data proxy given to the
 * base class.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class StructuredDataDao : BaseDataAccessObject<IStructuredDataDto, StructuredDataDto>, IStructuredDataDao
    {
        /// <summary>
        /// The proxy defaults to null and is handed straight to the base class; what happens with a
        /// null proxy is left to that class.
        /// </summary>
        public StructuredDataDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        //		Procedure	dbo.ip_StructuredDataSelect	@Id

        public ICollection<IStructuredDataSelectDto> Select(int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            // Rows come back typed as the interface but are created as StructuredDataSelectDto,
            // the concrete type named as the second type argument.
            return Execute<IStructuredDataSelectDto, StructuredDataSelectDto>("ip_StructuredDataSelect", dataParameters, CommandType.StoredProcedure);
        }

        //  Function	dbo.ip_StructuredDataInsert	@CreatedUserId
        //	Parameter	dbo.ip_StructuredDataInsert	@DocumentFileId	Input
        //	Parameter	dbo.ip_StructuredDataInsert	@FileContent	Input
        //	Parameter	dbo.ip_StructuredDataInsert	@Parser	Input

        public override bool Insert(IStructuredDataDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("DocumentFileId", dto.DocumentFileId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("FileContent", dto.FileContent, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Parser", dto.Parser, ParameterDirection.Input));
            // The scalar returned by the procedure becomes the record's key; Update and Delete
            // later send this same dto.Id.
            dto.Id = ExecuteScalar<int>("ip_StructuredDataInsert", dataParameters, CommandType.StoredProcedure);
            // Returns true whatever id came back, so a zero id is not reported as failure here; a
            // caller that needs that check has to inspect dto.Id itself.
            return (true);
        }

        //  Procedure	dbo.ip_StructuredDataUpdate	@Id
        //	Parameter	dbo.ip_StructuredDataUpdate	@RecordStatus
        //	Parameter	dbo.ip_StructuredDataUpdate	@ModifiedUserId
        //	Parameter	dbo.ip_StructuredDataUpdate	@DocumentFileId	Input
        //	Parameter	dbo.ip_StructuredDataUpdate	@FileContent	Input
        //	Parameter	dbo.ip_StructuredDataUpdate	@Parser	Input

        public override bool Update(IStructuredDataDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Update sends Id, RecordStatus and ModifiedUserId in place of the CreatedUserId that
            // Insert sends, then the same three content fields.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("DocumentFileId", dto.DocumentFileId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("FileContent", dto.FileContent, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Parser", dto.Parser, ParameterDirection.Input));
            return ExecuteNonQuery("ip_StructuredDataUpdate", dataParameters, CommandType.StoredProcedure);
        }

        //  Procedure	StructuredDataDelete	@Id

        public override bool Delete(IStructuredDataDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Only the Id of the DTO is read; its other fields play no part in the delete.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_StructuredDataDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
