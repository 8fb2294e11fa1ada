namespace Ixledor.Dramevio.DataAccessObjects
{
    #region using directives

    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

    #endregion // End of using directives
    /// <summary>
    /// Data Access Object class to handle KeywordRelationship
    /// </summary> 
    public class KeywordRelationshipDao : BaseDataAccessObject<IKeywordRelationshipDto, KeywordRelationshipDto>, IKeywordRelationshipDao
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the KeywordRelationshipDao class. 
        /// </summary> 
        public KeywordRelationshipDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }
        #endregion Constructors

        #region Select

        #region SelectFirst

        /// <summary>  
        /// This method selects a keyword relationship by Id 
        /// </summary>
        /// <returns>The first matching IKeywordRelationshipSelectDto</returns>
        public IKeywordRelationshipSelectDto SelectFirst(int id)
        {
            // This shares a procedure with Select, passing only Id. ExecuteFirst keeps the first
            // row returned.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", id));

            return ExecuteFirst<IKeywordRelationshipSelectDto, KeywordRelationshipSelectDto>("ip_KeywordRelationshipSelect", arguments);
        }
        #endregion

        /// <summary>
        /// This method selects the first, last, successors, predecessors or all keyword relationships
        /// </summary>
        /// <param name="keywordId">The Id of the Keyword</param>
        /// <param name="hierarchy">A single digit representing keyword relationship selecting scenario</param>
        /// <returns> A collection of IKeywordRelationshipSelectDto</returns>
        public ICollection<IKeywordRelationshipSelectDto> Select(int? keywordId = null, byte hierarchy = 0)
        {
            // hierarchy picks the selection scenario described above: first, last, successors,
            // predecessors or all. Its numeric meanings are defined by the procedure. The default
            // 0 together with a null keywordId sends both to the procedure as they are.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("KeywordId", keywordId));
            arguments.Add(new DataParameter("Hierarchy", hierarchy));

            return Execute<IKeywordRelationshipSelectDto, KeywordRelationshipSelectDto>("ip_KeywordRelationshipSelect", arguments);
        }
        #endregion

        #region Insert

        /// <summary>
        /// This method inserts new KeywordRelationship 
        /// </summary>
        public override bool Insert(IKeywordRelationshipDto dto)
        {
            // Direction matters: ParentKeywordId and ChildKeywordId are distinct parameters, so
            // swapping them inverts the relationship.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("ParentKeywordId", dto.ParentKeywordId));
            arguments.Add(new DataParameter("ChildKeywordId", dto.ChildKeywordId));
            arguments.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));

            // The scalar result is stored as the new Id. True is returned regardless, so callers
            // must inspect dto.Id to learn the outcome.
            dto.Id = ExecuteScalar<int>("ip_KeywordRelationshipInsert", arguments);
            return true;
        }
        #endregion

        #region Update

        /// <summary>
        /// This method Update KeywordRelationship
        /// </summary>
        public override bool Update(IKeywordRelationshipDto dto)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", dto.Id));
            arguments.Add(new DataParameter("ParentKeywordId", dto.ParentKeywordId));
            arguments.Add(new DataParameter("ChildKeywordId", dto.ChildKeywordId));
            arguments.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            arguments.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));

            // The ExecuteNonQuery result is discarded and true is always returned. Unlike Delete,
            // this gives no failure signal through the return value.
            ExecuteNonQuery("ip_KeywordRelationshipUpdate", arguments);
            return true;
        }
        #endregion

        #region Delete

        /// <summary>
        /// This method Deletes KeywordRelationship
        /// </summary> 
        public override bool Delete(IKeywordRelationshipDto dto)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            // Only Id is sent. The parent and child ids on the dto are not used for deletion.
            arguments.Add(new DataParameter("Id", dto.Id));

            return (ExecuteNonQuery("ip_KeywordRelationshipDelete", arguments));
        }
        #endregion
    }
}
