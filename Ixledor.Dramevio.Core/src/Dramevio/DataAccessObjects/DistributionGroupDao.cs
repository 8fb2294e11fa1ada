/*
 * Manages distribution group rows, each with a name, a description and a record type. The two
 * reads share one select procedure: SelectFirst filters by Id, and Select sends no parameters at
 * all. Insert, Update and Delete each build their parameters from the DTO and run their own
 * procedure through the base class. Insert is the only method that checks the procedure's result
 * itself, by testing the returned id. The constructor's proxy defaults to null, so the class can
 * also be built with no arguments.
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
    public class DistributionGroupDao : BaseDataAccessObject<IDistributionGroupDto, DistributionGroupDto>,
        IDistributionGroupDao
    {
        public DistributionGroupDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }


        #region Select

        public IDistributionGroupSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<IDistributionGroupSelectDto, DistributionGroupSelectDto>("ip_DistributionGroupSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// A null parameter list goes to the select procedure here, in place of an empty list. The
        /// procedure therefore runs with its own defaults for every parameter.
        /// </summary>
        public ICollection<IDistributionGroupSelectDto> Select()
        {
            return Execute<IDistributionGroupSelectDto, DistributionGroupSelectDto>("ip_DistributionGroupSelect", null, CommandType.StoredProcedure);
        }

        #endregion

        #region Insert, Update, Delete

        /// <summary>
        /// The returned scalar is stored in dto.Id before the check. A returned 0 gives false, and
        /// a returned 42 gives true with dto.Id set to 42. Callers can treat false as "no row
        /// created", but dto.Id still holds the 0 afterwards.
        /// </summary>
        public override bool Insert(IDistributionGroupDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("Description", dto.Description, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input));

            dto.Id = ExecuteScalar<int>("ip_DistributionGroupInsert", parameters, CommandType.StoredProcedure);

            return (dto.Id > 0);
        }

        /// <summary>
        /// The full editable state goes with Id: status, modifier, name, description and record
        /// type. A property left unset on the DTO is sent as whatever value it holds.
        /// </summary>
        public override bool Update(IDistributionGroupDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("Description", dto.Description, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DistributionGroupUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Needs only dto.Id, so the DTO must carry the key that Insert or a select filled in.
        /// </summary>
        public override bool Delete(IDistributionGroupDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DistributionGroupDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion

    }
}
