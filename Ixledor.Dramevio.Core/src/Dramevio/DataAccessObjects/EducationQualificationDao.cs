using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using IxledorDataProxies = Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// This class is a consumer of the common library data proxies and provides a generalized access to the persistance store
    /// for EducationQualificationDto.
    /// </summary>
    public class EducationQualificationDao : BaseDataAccessObject<IEducationQualificationDto, EducationQualificationDto>, IEducationQualificationDao {
        /// <summary>
        /// Instantiates a new in instance of EducationQualificationDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public EducationQualificationDao(IDataProxy dataProxy = null)
            : base(dataProxy, null) { }

        /// <summary>
        /// This method will execute the 'EducationQualificationSelect' stored procedure with input parameters consisting only of I'd---
        /// the primary key--- and populate a new data transfer object.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IEducationQualificationSelectDto SelectFirst(int id) {
            // The key travels as the single input "Id". The selection is whatever the procedure
            // returns for that key, and only the first row becomes the returned object.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", id, ParameterDirection.Input));

            // ExecuteFirst maps only the first row of the result set. The two trailing nulls are
            // passed through to the base class unchanged, the same as in Select.
            return ExecuteFirst<IEducationQualificationSelectDto, EducationQualificationSelectDto>("ip_EducationQualificationSelect", dataParameterList, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EducationQualificationSelect' stored procedure with no input parameters, rendering an entire
        /// result set and returning a collection of populated data transfer objects.
        /// </summary>
        /// <returns></returns>
        public ICollection<IEducationQualificationSelectDto> Select() {
            // A null parameter list runs the same procedure as SelectFirst with no "Id". Every row
            // the procedure returns is mapped into the collection.
            return Execute<IEducationQualificationSelectDto, EducationQualificationSelectDto>("ip_EducationQualificationSelect", null, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EducationQualificationInsert' stored procedure with input parameters for all of the insertable fields.
        /// This method can potentially be optimized by getting an out value of the primary key. Currently this behavior is disabled for the purpose of views.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IEducationQualificationDto dto) {
            // Only the creating user and the name are sent. Id, status and modification fields are
            // left for the procedure to set.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Name", dto.Name, ParameterDirection.Input));

            // The scalar from the procedure is taken as the new primary key and written back onto
            // the passed object, so callers read dto.Id after the call.
            dto.Id = ExecuteScalar<int>("ip_EducationQualificationInsert", dataParameterList, CommandType.StoredProcedure);

            // The result does not depend on the returned key, so a caller that needs to know what
            // was stored should check dto.Id rather than this value.
            return true;
        }

        /// <summary>
        /// This method will execute the 'EducationQualificationUpdate' stored procedure with input parameters for all of the updateable fields.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IEducationQualificationDto dto) {
            // Id picks the row. RecordStatus, ModifiedUserId and Name are the only values sent, so
            // other fields on the object do not reach the store through this method.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Name", dto.Name, ParameterDirection.Input));

            // The result is whatever ExecuteNonQuery reports for the update procedure.
            return ExecuteNonQuery("ip_EducationQualificationUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method will execute the 'EducationQualificationDelete' stored procedure with input parameters for being able to delete based on the
        /// primary key.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IEducationQualificationDto dto) {
            // Only Id is read from the object, so a caller need only set the key before deleting.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_EducationQualificationDelete", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
