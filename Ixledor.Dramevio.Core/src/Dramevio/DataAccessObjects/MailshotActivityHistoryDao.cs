/*
 * Persists mailshot activity history rows, each linking a mailshot activity id with a person id
 * and a company contact id. Each method turns its argument or the DTO's properties into named
 * input parameters and calls a stored procedure through the inherited execute helpers. One select
 * procedure serves both the single-row lookup by Id and the unfiltered list. Insert writes the
 * generated key into the DTO and succeeds only when that key is positive, while Update and Delete
 * return the base helper's result.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class MailshotActivityHistoryDao : BaseDataAccessObject<IMailshotActivityHistoryDto, DataTransferObjects.MailshotActivityHistoryDto>, IMailshotActivityHistoryDao
    {
        #region Constructors and Destructor

        /// <summary>
        /// The proxy defaults to null and is passed to the base constructor together with a null
        /// second argument.
        /// </summary>
        public MailshotActivityHistoryDao(IDataProxy dataProxy = null) :
            base(dataProxy, null)
        {
        }

        #endregion Constructors and Destructor

        #region Public Methods

        public IMailshotActivityHistorySelectDto SelectFirst(int id)
        {
            // Id is the only filter. Select() calls the same procedure without it to get every
            // row.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
            };

            return this.ExecuteFirst<IMailshotActivityHistorySelectDto, DataTransferObjects.MailshotActivityHistorySelectDto>
                ("ip_MailshotActivityHistorySelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Null is passed instead of a parameter list, so the result holds every row the procedure
        /// yields.
        /// </summary>
        public ICollection<IMailshotActivityHistorySelectDto> Select()
        {
            return this.Execute<IMailshotActivityHistorySelectDto, DataTransferObjects.MailshotActivityHistorySelectDto>
                ("ip_MailshotActivityHistorySelect", null, CommandType.StoredProcedure);
        }

        public override bool Insert(IMailshotActivityHistoryDto dto)
        {
            // The creating user and the three link ids are sent as they stand in the DTO. The
            // method does not check whether they are set.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("MailshotActivityId", dto.MailshotActivityId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
            };
            // For example, a returned 305 becomes dto.Id and the method returns true. A returned 0
            // or a negative value makes it return false, with that value still written into the
            // DTO.
            dto.Id = this.ExecuteScalar<int>
                ("ip_MailshotActivityHistoryInsert", parameters, CommandType.StoredProcedure);

            return dto.Id > 0;
        }

        public override bool Update(IMailshotActivityHistoryDto dto)
        {
            // Unlike MailshotActivityDao.Update, this also sends ModifiedDateTime read from the
            // DTO. The modification time is therefore whatever the caller set.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("MailshotActivityId", dto.MailshotActivityId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
            };


            // The base helper's boolean is returned unchanged.
            return this.ExecuteNonQuery
                ("ip_MailshotActivityHistoryUpdate", parameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IMailshotActivityHistoryDto dto)
        {
            // Only the key is read, so a DTO holding just an Id is enough to delete its row.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
            };

            // The base helper's boolean is passed through as the result of Delete.
            return this.ExecuteNonQuery
                ("ip_MailshotActivityHistoryDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion Public Methods
    }
}
