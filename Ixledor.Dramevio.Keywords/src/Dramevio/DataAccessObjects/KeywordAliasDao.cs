/*
 * Maps keyword alias records to four stored procedures: Select reads rows filtered by an optional
 * id and keyword id into KeywordAliasSelectDto objects, and the Insert, Update and Delete
 * overrides each send one DTO's fields as input parameters. Insert stores the returned scalar in
 * the DTO's Id, which Update and Delete then send to identify the row.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using System.Collections.Generic;
using System.Data;
using IDataParameter = System.Data.IDataParameter;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class KeywordAliasDao : BaseDataAccessObject<IKeywordAliasDto, KeywordAliasDto>, IKeywordAliasDao
    {
        #region Constructor

        public KeywordAliasDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Either argument may be null and is sent as given. The procedure and parameter names are
        /// plain strings, so a mismatch with the database shows only at run time.
        /// </summary>
        public ICollection<IKeywordAliasSelectDto> Select(int? id, int? keywordId)
        {
            // build dataparameters
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("KeywordId", keywordId, ParameterDirection.Input)
            };
            return Execute<IKeywordAliasSelectDto, KeywordAliasSelectDto>("ip_KeywordAliasSelect", dataParameters);
        }

        public override bool Insert(IKeywordAliasDto dto)
        {
            // build dataparameters specific for the insert function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("KeywordId", dto.KeywordId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input)
            };
            // The scalar is read as an int and written back to the caller's DTO, so the same
            // object then carries its new Id.
            dto.Id = this.ExecuteScalar<int>("ip_KeywordAliasInsert", dataParameters);
            return true;
        }

        public override bool Update(IKeywordAliasDto dto)
        {
            // build dataparameters specific for the update function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("KeywordId", dto.KeywordId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input)
            };
            // KeywordId is sent along with the name, so an update can move an alias to another
            // keyword. The boolean from ExecuteNonQuery is not returned, so this method reports
            // true whenever the call returns.
            this.ExecuteNonQuery("ip_KeywordAliasUpdate", dataParameters);
            return true;
        }

        public override bool Delete(IKeywordAliasDto dto)
        {
            // build dataparameters specific for the delete function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_KeywordAliasDelete", dataParameters);
        }

        #endregion
    }
}
