/*
 * Stores and reads rows that pair a table id and record id with a type list item id, through
 * stored procedures run by inherited helpers. Select and SelectFirst share one select procedure
 * and differ only in the parameters they send. Insert, Update and Delete each call their own
 * procedure. Insert fills dto.Id from the procedure result, and Update and Delete address the row
 * through that same Id.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class ApplicantTypeLinkDao : BaseDataAccessObject<IApplicantTypeLinkDto, ApplicantTypeLinkDto>,
        IApplicantTypeLinkDao
    {
        #region Constructors
        public ApplicantTypeLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        { }
        #endregion

        #region IApplicantTypeLinkDao Members

        /// <summary>
        /// Lists the rows for one record, identified by the pair TableId and RecordId; both values
        /// are always sent, so neither acts as an optional filter here.
        /// </summary>
        public ICollection<IApplicantTypeLinkSelectDto> Select(int tableId, int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
               new DataParameter("TableId", tableId),
               new DataParameter("RecordId", recordId)
            };

            return this.Execute<IApplicantTypeLinkSelectDto, ApplicantTypeLinkSelectDto>("ip_ApplicantTypeLinkSelect", parameters);

        }
        /// <summary>
        /// Fetches one row by key through the same procedure as Select, sending Id alone and taking
        /// only the first result.
        /// </summary>
        public IApplicantTypeLinkSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
               new DataParameter("Id", id)
            };

            return this.ExecuteFirst<IApplicantTypeLinkSelectDto, ApplicantTypeLinkSelectDto>("ip_ApplicantTypeLinkSelect", parameters);
        }

        #endregion

        #region Implementation of IApplicantTypeLinkDao

        /// <summary>
        /// Insert sends CreatedUserId and the three linked values, but no RecordStatus.
        /// </summary>
        public override bool Insert(IApplicantTypeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
           {
               new DataParameter("CreatedUserId", dto.CreatedUserId),
               new DataParameter("TableId", dto.TableId),
               new DataParameter("RecordId", dto.RecordId),
               new DataParameter("TypeListItemId", dto.TypeListItemId)
           };

            // The scalar result is stored on the caller's DTO even when it is not a valid key.
            dto.Id = this.ExecuteScalar<int>("ip_ApplicantTypeLinkInsert", parameters, CommandType.StoredProcedure);

            // A result of 12 makes Insert return true with dto.Id set to 12; a result of 0 or
            // below makes it return false after overwriting dto.Id with that value.
            return dto.Id > 0;

        }

        /// <summary>
        /// Resends TableId, RecordId and TypeListItemId together with RecordStatus and
        /// ModifiedUserId, keyed by dto.Id.
        /// </summary>
        public override bool Update(IApplicantTypeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                 new DataParameter("TypeListItemId", dto.TypeListItemId)
            };

            return ExecuteNonQuery("ip_ApplicantTypeLinkUpdate", parameters,
                CommandType.StoredProcedure);

        }

        /// <summary>
        /// Delete needs only dto.Id, so a DTO holding just the key is enough to call it.
        /// </summary>
        public override bool Delete(IApplicantTypeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return ExecuteNonQuery("ip_ApplicantTypeLinkDelete", parameters,
                CommandType.StoredProcedure);


        }

        #endregion
    }
}
