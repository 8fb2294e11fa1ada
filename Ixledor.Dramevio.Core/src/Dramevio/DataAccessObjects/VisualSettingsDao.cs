using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access for the saved layout settings of one user's controls, all through stored
    /// procedures; one select procedure serves every lookup, with the filters it is not given unset.
    /// </summary>
    public class VisualSettingsDao : BaseDataAccessObject<IVisualSettingsDto, VisualSettingsDto>, IVisualSettingsDao
    {
        public VisualSettingsDao(IDataProxy dataProxy = null) : base(dataProxy, null)
        {
        }

        public IVisualSettingsSelectDto SelectFirst(int id)
        {
            return SelectFirst(new DataParameter("Id", id, ParameterDirection.Input));
        }

        public IVisualSettingsSelectDto SelectFirst(Guid controlId)
        {
            return SelectFirst(new DataParameter("ControlId", controlId, ParameterDirection.Input));
        }

        public IVisualSettingsSelectDto SelectFirst(int userId, Guid controlId)
        {
            return SelectFirst(new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("ControlId", controlId, ParameterDirection.Input));
        }

        /// <summary>
        /// The control id comes as the text of its Guid.
        /// </summary>
        public IVisualSettingsSelectDto SelectByUserAndControlId(string controlId, int userId)
        {
            return SelectFirst(new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("ControlId", Guid.Parse(controlId), ParameterDirection.Input));
        }

        public ICollection<IVisualSettingsSelectDto> Select(int userId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return Execute<IVisualSettingsSelectDto, VisualSettingsSelectDto>("ip_VisualSettingsSelect", parameters, CommandType.StoredProcedure);
        }

        public override bool Insert(IVisualSettingsDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("ControlType", dto.ControlType, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("ControlId", dto.ControlId, ParameterDirection.Input),
                new DataParameter("SettingsData", dto.SettingsData, ParameterDirection.Input)
            };
            dto.Id = ExecuteScalar<int>("ip_VisualSettingsInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(IVisualSettingsDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ControlType", dto.ControlType, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("ControlId", dto.ControlId, ParameterDirection.Input),
                new DataParameter("SettingsData", dto.SettingsData, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_VisualSettingsUpdate", parameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IVisualSettingsDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_VisualSettingsDelete", parameters, CommandType.StoredProcedure);
        }

        public bool DeleteByControlId(Guid controlId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ControlId", controlId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_VisualSettingsDelete", parameters, CommandType.StoredProcedure);
        }

        private IVisualSettingsSelectDto SelectFirst(params IDataParameter[] parameters)
        {
            return ExecuteFirst<IVisualSettingsSelectDto, VisualSettingsSelectDto>("ip_VisualSettingsSelect", parameters, CommandType.StoredProcedure);
        }
    }
}
