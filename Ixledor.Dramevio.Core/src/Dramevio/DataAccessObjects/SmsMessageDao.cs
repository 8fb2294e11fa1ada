/*
 * Stores, reads and removes SMS message rows by building named input parameter lists and passing
 * them with stored procedure names to the helpers of BaseDataAccessObject, mapping rows onto
 * SmsMessageSelectDto or reading scalars. There are two insert paths. Insert fills its parameters
 * from an ISmsMessageDto and writes the scalar result back onto the dto. SuperInsert takes loose
 * values plus an XML string and returns the procedure's integer scalar to the caller. SendSelect,
 * LastRunUpdate and LastRunSelect send no parameters. Deletion comes in two forms, one by record
 * and one by a number of retention days, and both call ip_SmsMessageDelete.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public class SmsMessageDao : BaseDataAccessObject<ISmsMessageDto, SmsMessageDto>, ISmsMessageDao
    {
        /// <summary>
        /// The optional proxy is handed unchanged to the base constructor.
        /// </summary>
        public SmsMessageDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Filters by a single Id yet returns a collection, since Execute maps every row the
        /// procedure yields.
        /// </summary>
        public ICollection<ISmsMessageSelectDto> Select(int id)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return Execute<ISmsMessageSelectDto, SmsMessageSelectDto>("ip_SmsMessageSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// smsProviderConfigurationId and communicationId are nullable and pass through unchanged;
        /// recipientXmlData is sent under the name SmsMessageRecordLinkXmlData, so the argument
        /// name and the procedure parameter name differ.
        /// </summary>
        public int SuperInsert(int createdUserId, int senderTableId, int senderRecordId, string senderNumber, string messageText, byte messageQueueDirection, bool isBulk, int? smsProviderConfigurationId, int? communicationId, string senderFirstName, string senderLastName, string recipientXmlData)
        {
            // The collection initializer adds the twelve parameters in the same order as the
            // method signature, with the XML data last.
            var parameters = new List<IDataParameter>
                                 {
                                     new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                                     new DataParameter("SenderTableId", senderTableId, ParameterDirection.Input),
                                     new DataParameter("SenderRecordId", senderRecordId, ParameterDirection.Input),
                                     new DataParameter("SenderNumber", senderNumber, ParameterDirection.Input),
                                     new DataParameter("MessageText", messageText, ParameterDirection.Input),
                                     new DataParameter("MessageQueueDirection", messageQueueDirection, ParameterDirection.Input),
                                     new DataParameter("IsBulk", isBulk, ParameterDirection.Input),
                                     new DataParameter("SmsProviderConfigurationId", smsProviderConfigurationId, ParameterDirection.Input),
                                     new DataParameter("CommunicationId", communicationId, ParameterDirection.Input),
                                     new DataParameter("SenderFirstName", senderFirstName, ParameterDirection.Input),
                                     new DataParameter("SenderLastName", senderLastName, ParameterDirection.Input),
                                     new DataParameter("SmsMessageRecordLinkXmlData", recipientXmlData, ParameterDirection.Input)
                                 };

            // The integer scalar is returned as it is; unlike Insert, no dto receives it.
            return ExecuteScalar<int>("ip_SmsMessageSuperInsert", parameters, CommandType.StoredProcedure);
        }

        public ICollection<ISmsMessageSelectDto> SendSelect()
        {
            // null stands in for the parameter list because this procedure is called without
            // inputs.
            return Execute<ISmsMessageSelectDto, SmsMessageSelectDto>("ip_SmsMessageSendSelect", null, CommandType.StoredProcedure);
        }

        public bool LastRunUpdate()
        {
            // Sends no parameters and returns the bool from ExecuteNonQuery unchanged.
            return ExecuteNonQuery("ip_SmsLastRunUpdate", null, CommandType.StoredProcedure);
        }

        public int LastRunSelect()
        {
            // Sends no parameters and reads the scalar result as an int.
            return ExecuteScalar<int>("ip_SmsLastRunSelect", null, CommandType.StoredProcedure);
        }

        public bool Delete(int retentionDays)
        {
            var parameters = new List<IDataParameter>();

            // The name carries a leading @, unlike every other parameter name in this class.
            parameters.Add(new DataParameter("@RetentionDays", retentionDays, ParameterDirection.Input));

            // This is the same procedure that Delete(ISmsMessageDto) calls, but that overload
            // sends Id instead of RetentionDays.
            return ExecuteNonQuery("ip_SmsMessageDelete", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// No RecordStatus is sent here, unlike Update, and CommunicationId comes last in this
        /// list.
        /// </summary>
        public override bool Insert(ISmsMessageDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderTableId", dto.SenderTableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderRecordId", dto.SenderRecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderNumber", dto.SenderNumber, ParameterDirection.Input));
            parameters.Add(new DataParameter("MessageText", dto.MessageText, ParameterDirection.Input));
            parameters.Add(new DataParameter("MessageQueueDirection", dto.MessageQueueDirection, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsBulk", dto.IsBulk, ParameterDirection.Input));
            parameters.Add(new DataParameter("SmsProviderConfigurationId", dto.SmsProviderConfigurationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderFirstName", dto.SenderFirstName, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderLastName", dto.SenderLastName, ParameterDirection.Input));
            parameters.Add(new DataParameter("CommunicationId", dto.CommunicationId, ParameterDirection.Input));

            // The scalar result becomes the dto's Id, and callers can read the new id only through
            // dto.Id.
            dto.Id = ExecuteScalar<int>("ip_SmsMessageInsert", parameters, CommandType.StoredProcedure);

            // The result is true whenever ExecuteScalar returns without throwing: a scalar of 0
            // still yields true, with dto.Id set to 0.
            return true;
        }

        /// <summary>
        /// Sends Id and RecordStatus in addition to Insert's columns, with ModifiedUserId in place
        /// of CreatedUserId; the bool from ExecuteNonQuery is returned unchanged.
        /// </summary>
        public override bool Update(ISmsMessageDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderTableId", dto.SenderTableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderRecordId", dto.SenderRecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderNumber", dto.SenderNumber, ParameterDirection.Input));
            parameters.Add(new DataParameter("MessageText", dto.MessageText, ParameterDirection.Input));
            parameters.Add(new DataParameter("MessageQueueDirection", dto.MessageQueueDirection, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsBulk", dto.IsBulk, ParameterDirection.Input));
            parameters.Add(new DataParameter("SmsProviderConfigurationId", dto.SmsProviderConfigurationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderFirstName", dto.SenderFirstName, ParameterDirection.Input));
            parameters.Add(new DataParameter("SenderLastName", dto.SenderLastName, ParameterDirection.Input));
            parameters.Add(new DataParameter("CommunicationId", dto.CommunicationId, ParameterDirection.Input));

            return ExecuteNonQuery("ip_SmsMessageUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is sent, so the rest of the dto is ignored.
        /// </summary>
        public override bool Delete(ISmsMessageDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_SmsMessageDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
