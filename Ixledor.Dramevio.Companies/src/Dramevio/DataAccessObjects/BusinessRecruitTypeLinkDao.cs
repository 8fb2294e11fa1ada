/*
 * Reads and writes rows that tie a table id and record id to an applicant type list item, through
 * stored procedures run by inherited helpers. One Select method serves every lookup, taking an id
 * together with the table and record it belongs to. Insert stores the key returned by its
 * procedure on the DTO, and Update and Delete then use dto.Id to address the row. Update and
 * Delete report whatever ExecuteNonQuery returns.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class BusinessRecruitTypeLinkDao : BaseDataAccessObject<IBusinessRecruitTypeLinkDto, BusinessRecruitTypeLinkDto>, IBusinessRecruitTypeLinkDao
    {
        #region Constructors

        public BusinessRecruitTypeLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        { }
        #endregion

        #region Implementation of IBusinessRecruitTypeLinkDao
        /// <summary>
        /// All three values are sent on every call, so a caller must supply id, tableId and
        /// recordId together. tableId is sent as its underlying int value rather than as the enum.
        /// </summary>
        public ICollection<IBusinessRecruitTypeLinkSelectDto> Select(int id, DramevioTableId tableId, int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id));
            parameters.Add(new DataParameter("TableId", (int)tableId));
            parameters.Add(new DataParameter("RecordId", recordId));



            return this.Execute<IBusinessRecruitTypeLinkSelectDto, BusinessRecruitTypeLinkSelectDto>(
                    "ip_BusinessRecruitTypeLinkSelect", parameters);

        }

        #endregion

        #region Implementation of IBusinessRecruitTypeLinkDao


        /// <summary>
        /// Insert sends CreatedUserId and the link values, and no RecordStatus.
        /// </summary>
        public override bool Insert(IBusinessRecruitTypeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("TableId", dto.TableId));
            parameters.Add(new DataParameter("RecordId", dto.RecordId));
            parameters.Add(new DataParameter("ApplicantTypeListItemId", dto.ApplicantTypeListItemId));


            // The key returned by the procedure is written to dto.Id so the caller can pass the
            // same DTO to Update or Delete.
            dto.Id = this.ExecuteScalar<int>("ip_BusinessRecruitTypeLinkInsert", parameters, CommandType.StoredProcedure);

            // The result is true whenever ExecuteScalar returns, whatever key it produced; an
            // exception from that call is not caught here and reaches the caller instead.
            return true;

        }

        /// <summary>
        /// Sends the full set of link values plus RecordStatus and ModifiedUserId, keyed by dto.Id.
        /// </summary>
        public override bool Update(IBusinessRecruitTypeLinkDto dto)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameters.Add(new DataParameter("TableId", dto.TableId));
            parameters.Add(new DataParameter("RecordId", dto.RecordId));
            parameters.Add(new DataParameter("ApplicantTypeListItemId", dto.ApplicantTypeListItemId));



            return ExecuteNonQuery("ip_BusinessRecruitTypeLinkUpdate", parameters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// Delete sends only dto.Id, so no other field of the DTO affects the call.
        /// </summary>
        public override bool Delete(IBusinessRecruitTypeLinkDto dto)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));

            return ExecuteNonQuery("ip_BusinessRecruitTypeLinkDelete", parameters, CommandType.StoredProcedure);


        }
        #endregion
    }
}
