/*
 * Maps keyword category records to four stored procedures. Select takes no filter and reads the
 * rows the procedure returns into KeywordCategorySelectDto objects. Insert, Update and Delete
 * override the base class and send a category DTO's fields as input parameters. Insert writes the
 * returned scalar into the DTO's Id, which Update and Delete later send to find the row.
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
    public class KeywordCategoryDao : BaseDataAccessObject<IKeywordCategoryDto, KeywordCategoryDto>, IKeywordCategoryDao
    {
        #region Constructor

        public KeywordCategoryDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        public ICollection<IKeywordCategorySelectDto> Select()
        {
            // No parameters are passed, so this method cannot narrow the result.
            return Execute<IKeywordCategorySelectDto, KeywordCategorySelectDto>("ip_KeywordCategorySelect");
        }

        /// <summary>
        /// ParentKeywordCategoryId is a nullable int, so a category can be inserted without a
        /// parent. Unlike Update, RecordStatus is not sent, so a new row does not take that value
        /// from the DTO.
        /// </summary>
        public override bool Insert(IKeywordCategoryDto dto)
        {
            // build dataparameters specific for the insert function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("ParentKeywordCategoryId", dto.ParentKeywordCategoryId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("CanCombine", dto.CanCombine, ParameterDirection.Input),
                new DataParameter("CanDisplayOnWeb", dto.CanDisplayOnWeb, ParameterDirection.Input),
                new DataParameter("CanSearchAllKeywords", dto.CanSearchAllKeywords, ParameterDirection.Input),
                new DataParameter("IsPrimaryCombination", dto.IsPrimaryCombination, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input)
            };
            // The scalar is read as an int and stored on the caller's DTO, giving it the Id that
            // Update and Delete send.
            dto.Id = this.ExecuteScalar<int>("ip_KeywordCategoryInsert", dataParameters);
            return true;
        }

        /// <summary>
        /// Every editable field is sent. A DTO with only some fields filled therefore sends false
        /// for unset flags and null for unset strings and for the parent id.
        /// </summary>
        public override bool Update(IKeywordCategoryDto dto)
        {
            // build dataparameters specific for the update function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ParentKeywordCategoryId", dto.ParentKeywordCategoryId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("CanCombine", dto.CanCombine, ParameterDirection.Input),
                new DataParameter("CanDisplayOnWeb", dto.CanDisplayOnWeb, ParameterDirection.Input),
                new DataParameter("CanSearchAllKeywords", dto.CanSearchAllKeywords, ParameterDirection.Input),
                new DataParameter("IsPrimaryCombination", dto.IsPrimaryCombination, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input)
            };
            // Unlike the alias update, the boolean from ExecuteNonQuery is handed back to the
            // caller as is.
            return this.ExecuteNonQuery("ip_KeywordCategoryUpdate", dataParameters);
        }

        public override bool Delete(IKeywordCategoryDto dto)
        {
            // build dataparameters specific for the delete function
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            // Only Id is sent, so the DTO needs no other field set to delete.
            return this.ExecuteNonQuery("ip_KeywordCategoryDelete", dataParameters);
        }

        #endregion
    }
}
