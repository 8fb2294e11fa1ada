using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// Provides access to data for the BusinessTerms object.
    /// </summary>
    public class BusinessTermsDao : BaseDataAccessObject <IBusinessTermsDto, DataTransferObjects.BusinessTermsDto>, IBusinessTermsDao {
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessTermsDao" /> class.
        /// </summary>
        public BusinessTermsDao (IDataProxy dataProxy = null)
            : base (dataProxy) {
        }

        /// <summary>
        /// Selects the first data from database based on business terms id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public IBusinessTermsSelectDto SelectFirst (int id) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", id));

            // Uses the same stored procedure as the collection Select, but only with an Id
            // parameter, and returns just the first row of the result.
            return this.ExecuteFirst <IBusinessTermsSelectDto, DataTransferObjects.BusinessTermsSelectDto>("ip_BusinessTermsSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the business terms for entity.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="workType">Type of the work.</param>
        public ICollection <IBusinessTermsSelectDto> SelectBusinessTermsForEntity (int tableId, int recordId, byte ? workType) {

            // Unlike Select, this calls a different procedure and sends no IncludeGlobal
            // parameter, so only terms attached to the given record are asked for.
            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("TableId", tableId));
            parameterList.Add(new DataParameter("RecordId", recordId));
            // A null work type is still sent as a parameter rather than left out, so the procedure
            // receives it either way.
            parameterList.Add(new DataParameter("WorkType", workType));

            return this.Execute <IBusinessTermsSelectDto, DataTransferObjects.BusinessTermsSelectDto>("ip_BusinessTermsForAttachmentSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the specified table id.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="workType">Type of the work.</param>
        /// <param name="includeGlobal">if set to <c>true</c> [include global].</param>
        /// <returns></returns>
        public ICollection <IBusinessTermsSelectDto> Select (int tableId, int recordId, int? workType, bool includeGlobal) {

            // Shares its procedure name with SelectFirst; the procedure is told apart by which
            // parameters arrive, so renaming or dropping one here changes which query runs.
            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("TableId", tableId));
            parameterList.Add(new DataParameter("RecordId", recordId));
            // WorkType is an int here but a byte in SelectBusinessTermsForEntity, so callers of
            // the two methods pass different ranges.
            parameterList.Add(new DataParameter("WorkType", workType));
            parameterList.Add(new DataParameter("IncludeGlobal", includeGlobal));

            return this.Execute <IBusinessTermsSelectDto, DataTransferObjects.BusinessTermsSelectDto>("ip_BusinessTermsSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// When overridden in a deriving class, inserts the data contained in the DTO to the database.
        /// </summary>
        /// <param name="dto">The transfer object containing data to insert.</param>
        public override bool Insert (IBusinessTermsDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();

            // Insert sends CreatedUserId and no Id or RecordStatus; the new key comes back from
            // the procedure instead.
            parameterList.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameterList.Add(new DataParameter("ParentBusinessTermsId", dto.ParentBusinessTermsId));
            parameterList.Add(new DataParameter("Name", dto.Name));
            parameterList.Add(new DataParameter("BrandUserGroupId", dto.BrandUserGroupId));
            parameterList.Add(new DataParameter("TableId", dto.TableId));
            parameterList.Add(new DataParameter("RecordId", dto.RecordId));
            parameterList.Add(new DataParameter("EffectiveDate", dto.EffectiveDate));
            parameterList.Add(new DataParameter("RenewalDate", dto.RenewalDate));
            parameterList.Add(new DataParameter("StatusListItemId", dto.StatusListItemId));
            parameterList.Add(new DataParameter("NegotiatingCompanyContactId", dto.NegotiatingCompanyContactId));
            parameterList.Add(new DataParameter("AgreedDateTime", dto.AgreedDateTime));
            parameterList.Add(new DataParameter("Notes", dto.Notes));
            parameterList.Add(new DataParameter("NegotiatingUserId", dto.NegotiatingUserId));
            parameterList.Add(new DataParameter("CurrencyId", dto.CurrencyId));
            parameterList.Add(new DataParameter("ProposedDate", dto.ProposedDate));
            parameterList.Add(new DataParameter("IsTemporary", dto.IsTemporary));
            parameterList.Add(new DataParameter("IsContract", dto.IsContract));
            parameterList.Add(new DataParameter("IsPermanent", dto.IsPermanent));
            // The three document and fee payload parameters read the Insert-prefixed members of
            // the DTO, not plain ones; Update sends none of these, so documents, placement fees
            // and rebate stages are only written on insert.
            parameterList.Add(new DataParameter("DocumentEncryptionVersion", dto.InsertDocumentEncryptionVersion));
            parameterList.Add(new DataParameter("DocumentCompressionVersion", dto.DocumentCompressionVersion));
            parameterList.Add(new DataParameter("DocumentXmlData", dto.InsertDocumentXmlData));
            parameterList.Add(new DataParameter("PlacementFeeXmlData", dto.InsertPlacementFeeXmlData));
            parameterList.Add(new DataParameter("RebateStageXmlData", dto.InsertRebateStageXmlData));

            // The scalar result is taken as the new key and stored on the DTO, overwriting any Id
            // already set.
            dto.Id = this.ExecuteScalar <int>("ip_BusinessTermsInsert", parameterList, CommandType.StoredProcedure);
            // Success depends on a positive key; a procedure returning zero or a negative value
            // reports failure even though dto.Id has already been overwritten.
            return dto.Id > 0;
        }

        /// <summary>
        /// When overridden in a deriving class, updates the data contained in the DTO in the database.
        /// </summary>
        /// <param name="dto">The transfer object containing data to update.</param>
        public override bool Update (IBusinessTermsDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            // Update identifies the row by Id, so the DTO must carry the key set by Insert or a
            // select.
            parameterList.Add(new DataParameter("Id", dto.Id));
            parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameterList.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameterList.Add(new DataParameter("ParentBusinessTermsId", dto.ParentBusinessTermsId));
            parameterList.Add(new DataParameter("Name", dto.Name));
            parameterList.Add(new DataParameter("BrandUserGroupId", dto.BrandUserGroupId));
            parameterList.Add(new DataParameter("TableId", dto.TableId));
            parameterList.Add(new DataParameter("RecordId", dto.RecordId));
            parameterList.Add(new DataParameter("EffectiveDate", dto.EffectiveDate));
            parameterList.Add(new DataParameter("RenewalDate", dto.RenewalDate));
            parameterList.Add(new DataParameter("StatusListItemId", dto.StatusListItemId));
            parameterList.Add(new DataParameter("NegotiatingCompanyContactId", dto.NegotiatingCompanyContactId));
            parameterList.Add(new DataParameter("AgreedDateTime", dto.AgreedDateTime));
            parameterList.Add(new DataParameter("Notes", dto.Notes));
            parameterList.Add(new DataParameter("NegotiatingUserId", dto.NegotiatingUserId));
            parameterList.Add(new DataParameter("CurrencyId", dto.CurrencyId));
            parameterList.Add(new DataParameter("ProposedDate", dto.ProposedDate));
            parameterList.Add(new DataParameter("IsTemporary", dto.IsTemporary));
            parameterList.Add(new DataParameter("IsContract", dto.IsContract));
            parameterList.Add(new DataParameter("IsPermanent", dto.IsPermanent));
            // SingleFeeType is sent only on update; Insert never passes it.
            parameterList.Add(new DataParameter("SingleFeeType", dto.SingleFeeType));

            return this.ExecuteNonQuery("ip_BusinessTermsUpdate", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// When overridden in a deriving class, deletes the data contained in the DTO from the database.
        /// </summary>
        /// <param name="dto">The transfer object containing data to delete.</param>
        public override bool Delete (IBusinessTermsDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            // Only the Id is sent; the rest of the DTO is ignored when deleting.
            parameterList.Add(new DataParameter("Id", dto.Id));

            return this.ExecuteNonQuery("ip_BusinessTermsDelete", parameterList, CommandType.StoredProcedure);
        }

    }
}
