/*
 * Reads and writes the links between keywords and records through stored procedures, using the
 * query helpers inherited from BaseDataAccessObject. Each method copies its arguments, or the
 * fields of a dto, into a list of named parameters and runs one procedure. Insert writes the new
 * key back into the dto it was given, so a caller can use that dto for a later Update or Delete.
 */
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
    /// Data Access Object class to handle KeywordRecordLink
    /// </summary> 
    public class KeywordRecordLinkDao : BaseDataAccessObject<IKeywordRecordLinkDto, KeywordRecordLinkDto>, IKeywordRecordLinkDao
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the KeywordRecordLinkDao class. 
        /// </summary> 
        public KeywordRecordLinkDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }
        #endregion Constructors

        #region Select

        /// <summary>
        ///  This method selects the keyword links for a record
        /// </summary>
        /// <returns> A collection of keywordRecordLink objects</returns>
        public ICollection<IKeywordRecordLinkSelectDto> Select(int? tableId,
                                                               int? recordId,
                                                               int? sortColumnId,
                                                               int? sortOrder)
        {
            // All four filters are nullable and are added even when null, so the procedure
            // receives every parameter on every call; sortColumnId goes out under the name
            // SortColumn.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("TableId", tableId));
            arguments.Add(new DataParameter("RecordId", recordId));
            arguments.Add(new DataParameter("SortColumn", sortColumnId));
            arguments.Add(new DataParameter("SortOrder", sortOrder));

            // Each result row is mapped into a KeywordRecordLinkSelectDto and returned through its
            // interface.
            return Execute<IKeywordRecordLinkSelectDto, KeywordRecordLinkSelectDto>("ip_KeywordRecordLinkSelect", arguments);
        }
        #endregion

        #region Insert

        /// <summary>
        /// This method inserts new KeywordRecordLink 
        /// </summary>
        public override bool Insert(IKeywordRecordLinkDto dto)
        {
            // No Id or RecordStatus is sent on insert; only Update passes those.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("TableId", dto.TableId));
            arguments.Add(new DataParameter("RecordId", dto.RecordId));
            arguments.Add(new DataParameter("KeywordId", dto.KeywordId));
            arguments.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            arguments.Add(new DataParameter("CombinedKeywordId", dto.CombinedKeywordId));
            arguments.Add(new DataParameter("StartDate", dto.StartDate));
            arguments.Add(new DataParameter("Strength", dto.Strength));

            // The scalar from the insert procedure is taken as the new row id and stored on the
            // caller's dto before the result is checked.
            dto.Id = ExecuteScalar<int>("ip_KeywordRecordLinkInsert", arguments);
            // Success is judged only by the returned id: 17 gives true, while 0 gives false and
            // also leaves dto.Id set to 0.
            return (dto.Id > 0);
        }
        #endregion

        #region Update

        /// <summary>
        /// This method Update KeywordRecordLink
        /// </summary>
        public override bool Update(IKeywordRecordLinkDto dto)
        {
            // The row is found by dto.Id, so Update needs a dto whose Id was set by Insert or a
            // select; RecordStatus and ModifiedUserId go out with the link fields.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", dto.Id));
            arguments.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            arguments.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            arguments.Add(new DataParameter("TableId", dto.TableId));
            arguments.Add(new DataParameter("RecordId", dto.RecordId));
            arguments.Add(new DataParameter("KeywordId", dto.KeywordId));
            arguments.Add(new DataParameter("CombinedKeywordId", dto.CombinedKeywordId));
            arguments.Add(new DataParameter("StartDate", dto.StartDate));
            arguments.Add(new DataParameter("Strength", dto.Strength));

            return (ExecuteNonQuery("ip_KeywordRecordLinkUpdate", arguments));
        }
        #endregion

        #region Delete

        /// <summary>
        /// This method Deletes KeywordRecordLink
        /// </summary> 
        public override bool Delete(IKeywordRecordLinkDto dto)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            // The delete procedure takes a parameter named IdList, so the single id is sent as its
            // text form; for example, Id 42 is sent as "42".
            arguments.Add(new DataParameter("IdList", dto.Id.ToString()));

            return (ExecuteNonQuery("ip_KeywordRecordLinkDelete", arguments));
        }
        #endregion
    }
}
