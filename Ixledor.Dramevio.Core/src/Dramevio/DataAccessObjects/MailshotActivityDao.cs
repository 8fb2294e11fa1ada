/*
 * Persists mailshot activity records through stored procedures. Method arguments or DTO properties
 * are turned into named input parameters and handed to the inherited execute helpers. One select
 * procedure serves both lookups: with an Id it returns a single row, and with no parameters the
 * full list. Insert copies the generated key into the DTO and reports success only when that key
 * is positive. Update and Delete return the base helper's result as is.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The two type arguments give the base class the write-side interface and the concrete DTO.
    /// Reads use the separate select DTO types instead.
    /// </summary>
    public class MailshotActivityDao : BaseDataAccessObject<IMailshotActivityDto, DataTransferObjects.MailshotActivityDto>, IMailshotActivityDao
    {
        #region Constructors and Destructor

        /// <summary>
        /// The proxy defaults to null and is forwarded to the base constructor together with a null
        /// second argument.
        /// </summary>
        public MailshotActivityDao(IDataProxy dataProxy = null) :
            base(dataProxy, null)
        {
        }

        #endregion Constructors and Destructor

        #region Public Methods

        public IMailshotActivitySelectDto SelectFirst(int id)
        {
            // Only the key is sent. Select() calls the same procedure with no parameters at all.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
            };

            return this.ExecuteFirst<IMailshotActivitySelectDto, DataTransferObjects.MailshotActivitySelectDto>
                ("ip_MailshotActivitySelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IMailshotActivitySelectDto> Select()
        {
            // Null in place of a parameter list means no filter is sent, and every row is mapped
            // into a select DTO.
            return this.Execute<IMailshotActivitySelectDto, DataTransferObjects.MailshotActivitySelectDto>
                ("ip_MailshotActivitySelect", null, CommandType.StoredProcedure);
        }
        public override bool Insert(IMailshotActivityDto dto)
        {
            // RecordStatus is not sent on insert, although Update sends it. Only the creating user
            // and the four descriptive fields go in.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("MailshotRecordType", dto.MailshotRecordType, ParameterDirection.Input),
                new DataParameter("MailshotSource", dto.MailshotSource, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
            };
            // For example, a returned 12 sets dto.Id to 12 and the method returns true. A returned
            // 0 leaves dto.Id at 0 and the method returns false.
            dto.Id = this.ExecuteScalar<int>
                ("ip_MailshotActivityInsert", parameters, CommandType.StoredProcedure);

            return dto.Id > 0;
        }

        public override bool Update(IMailshotActivityDto dto)
        {
            // Update adds Id, RecordStatus and ModifiedUserId to the descriptive fields that
            // Insert sends, and drops CreatedUserId.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("MailshotSource", dto.MailshotSource, ParameterDirection.Input),
                new DataParameter("MailshotRecordType", dto.MailshotRecordType, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
            };


            // The base helper's boolean is passed through as the result of Update.
            return this.ExecuteNonQuery
                ("ip_MailshotActivityUpdate", parameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IMailshotActivityDto dto)
        {
            // Deletion needs only the key, so any other DTO values are not read.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery
                ("ip_MailshotActivityDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion Public Methods
    }
}
