/*
 * Runs the reaction stored procedures, turning ids or ICommunityPostReactionDto properties into
 * input parameters and mapping results through the BaseDataAccessObject helpers. SelectFirst and
 * Select share ip_CommunityPostReactionSelect. SelectFirst filters by reaction id, while Select
 * filters by post and, optionally, by user. Insert writes the returned id into the DTO, and Delete
 * needs both Id and CommunityPostId set on the DTO it receives.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class CommunityPostReactionDao : BaseDataAccessObject<ICommunityPostReactionDto, CommunityPostReactionDto>,
        ICommunityPostReactionDao
    {
        #region Constructors and Destructors

        /// <summary>
        /// The proxy has no default here, so every caller must pass one, unlike CommunityPostDao
        /// and CommunityPostLinkDao.
        /// </summary>
        public CommunityPostReactionDao(IDataProxy dataProxy) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends only Id, and ExecuteFirst maps the result to a single DTO.
        /// </summary>
        public ICommunityPostReactionSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return
                ExecuteFirst<ICommunityPostReactionSelectDto, CommunityPostReactionSelectDto>(
                    "ip_CommunityPostReactionSelect", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// communityPostId is always sent, and userId is passed as given, including null. How a
        /// null user narrows the rows is left to the procedure.
        /// </summary>
        public ICollection<ICommunityPostReactionSelectDto> Select(int communityPostId, int? userId)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CommunityPostId", communityPostId, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };
            return
                Execute<ICommunityPostReactionSelectDto, CommunityPostReactionSelectDto>(
                    "ip_CommunityPostReactionSelect", dataParameterList, CommandType.StoredProcedure);
        }

        public override bool Insert(ICommunityPostReactionDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("CommunityPostId", dto.CommunityPostId, ParameterDirection.Input),
                new DataParameter("ReactionUserId", dto.ReactionUserId, ParameterDirection.Input),
                new DataParameter("ReactionType", dto.ReactionType, ParameterDirection.Input)
            };
            // The procedure's scalar result becomes dto.Id.
            dto.Id = ExecuteScalar<int>("ip_CommunityPostReactionInsert", dataParameterList, CommandType.StoredProcedure);
            // The return value does not depend on that id, so a returned 0 still gives true.
            // Callers that need to know whether a row was created must inspect dto.Id.
            return true;
        }

        /// <summary>
        /// Sends every reaction field, including ReactionType, plus the caller-supplied
        /// ModifiedDateTime, so an existing reaction row is changed in place.
        /// </summary>
        public override bool Update(ICommunityPostReactionDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("CommunityPostId", dto.CommunityPostId, ParameterDirection.Input),
                new DataParameter("ReactionUserId", dto.ReactionUserId, ParameterDirection.Input),
                new DataParameter("ReactionType", dto.ReactionType, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostReactionUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Both Id and CommunityPostId are sent, so the DTO must carry the post id as well as its
        /// own id.
        /// </summary>
        public override bool Delete(ICommunityPostReactionDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("CommunityPostId", dto.CommunityPostId, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostReactionDelete", dataParameterList, CommandType.StoredProcedure);
        }

        #endregion
    }
}
