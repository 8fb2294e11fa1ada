/*
 * Manages links that attach a table record, given by TableId and RecordId, to a distribution
 * group. The public reads SelectFirst, Select() and SelectByDistributionGroupId all call one
 * protected Select. That method always sends Id, DistributionGroupId and IncludeRecordName, so one
 * stored procedure serves every read and each caller only picks the filter. Insert fills in the
 * new key, which Update and Delete then send as Id. Unlike the data group link, Update here sends
 * the group, table and record ids as well.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class DistributionGroupLinkDao : BaseDataAccessObject<IDistributionGroupLinkDto, DistributionGroupLinkDto>, IDistributionGroupLinkDao
    {
        public DistributionGroupLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }
        #region Select

        /// <summary>
        /// Filters by id through the shared Select and takes the first element with LINQ. When the
        /// returned collection is empty, the result is null rather than an exception, so callers
        /// must check for it.
        /// </summary>
        public IDistributionGroupLinkSelectDto SelectFirst(int id)
        {
            return Select(id: id, distributionGroupId: null).FirstOrDefault();
        }

        public ICollection<IDistributionGroupLinkSelectDto> Select()
        {
            return Select(id: null, distributionGroupId: null);
        }

        /// <summary>
        /// Returns every link of one group. For example, a group id of 7 sends Id null and
        /// DistributionGroupId 7.
        /// </summary>
        public ICollection<IDistributionGroupLinkSelectDto> SelectByDistributionGroupId(int distributionGroupId)
        {
            return Select(id: null, distributionGroupId: distributionGroupId);
        }

        /// <summary>
        /// Protected, so subclasses can read with other filter combinations or set
        /// includeRecordName to false. Every public read here leaves it at true.
        /// </summary>
        protected ICollection<IDistributionGroupLinkSelectDto> Select(int? id, int? distributionGroupId, bool includeRecordName = true)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            parameters.Add(new DataParameter("DistributionGroupId", distributionGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("IncludeRecordName", includeRecordName, ParameterDirection.Input));

            return Execute<IDistributionGroupLinkSelectDto, DistributionGroupLinkSelectDto>("ip_DistributionGroupLinkSelect", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region Insert, Update, Delete

        /// <summary>
        /// The insert procedure's scalar becomes dto.Id. True is returned once the call completes,
        /// with no check on the id.
        /// </summary>
        public override bool Insert(IDistributionGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DistributionGroupId", dto.DistributionGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));

            dto.Id = ExecuteScalar<int>("ip_DistributionGroupLinkInsert", parameters, CommandType.StoredProcedure);

            return true;
        }

        /// <summary>
        /// Sends the link's target columns along with status and modifier, so one update can move a
        /// link to another group or record.
        /// </summary>
        public override bool Update(IDistributionGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DistributionGroupId", dto.DistributionGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DistributionGroupLinkUpdate", parameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IDistributionGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DistributionGroupLinkDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion

    }
}
