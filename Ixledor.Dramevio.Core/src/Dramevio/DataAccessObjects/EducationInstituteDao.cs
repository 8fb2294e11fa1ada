/*
 * Manages education institute rows, each with a name, an institution type list item and an address
 * id. SelectFirst and Select both call the same select procedure. SelectFirst sends only Id, while
 * Select sends Id as an explicit null together with the name and type filters. Insert, Update and
 * Delete run separate procedures with parameters taken from the DTO. Insert writes the new key
 * into dto.Id, and Update and Delete later depend on that key.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class EducationInstituteDao : BaseDataAccessObject<IEducationInstituteDto, EducationInstituteDto>,
        IEducationInstituteDao
    {
        public EducationInstituteDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #region Select

        /// <summary>
        /// A lookup by key alone: the name and type parameters are not added, so the procedure uses
        /// its own defaults for them.
        /// </summary>
        public IEducationInstituteSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<IEducationInstituteSelectDto, EducationInstituteSelectDto>("ip_EducationInstituteSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Id is added as null so that the procedure ignores the key and filters only by name and
        /// type. The argument instituteTypeListItemId is bound to the procedure parameter
        /// InstitutionTypeListItemId, the same name that Insert and Update use. Either filter may
        /// be null.
        /// </summary>
        public ICollection<IEducationInstituteSelectDto> Select(string name, int? instituteTypeListItemId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", null, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", name, ParameterDirection.Input));
            parameters.Add(new DataParameter("InstitutionTypeListItemId", instituteTypeListItemId, ParameterDirection.Input));

            return Execute<IEducationInstituteSelectDto, EducationInstituteSelectDto>("ip_EducationInstituteSelect", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region Insert, Update, Delete

        /// <summary>
        /// AddressId goes in as a bare id, so the address row is handled elsewhere. The returned
        /// scalar becomes dto.Id, and the result is true once the call returns.
        /// </summary>
        public override bool Insert(IEducationInstituteDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("InstitutionTypeListItemId", dto.InstitutionTypeListItemId, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressId", dto.AddressId, ParameterDirection.Input));

            dto.Id = ExecuteScalar<int>("ip_EducationInstituteInsert", parameters, CommandType.StoredProcedure);

            return true;
        }

        /// <summary>
        /// Sends every editable column with Id, so the DTO should hold the full current state and
        /// not only the changed fields.
        /// </summary>
        public override bool Update(IEducationInstituteDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("InstitutionTypeListItemId", dto.InstitutionTypeListItemId, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressId", dto.AddressId, ParameterDirection.Input));

            return ExecuteNonQuery("ip_EducationInstituteUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is sent, so it must already be set by Insert or taken from a select.
        /// </summary>
        public override bool Delete(IEducationInstituteDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_EducationInstituteDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion

    }
}
