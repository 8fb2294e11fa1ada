using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects
{
    public interface ISmsMessageDao : IBaseDataAccessObject<ISmsMessageDto>
    {
            /// <summary>
        /// Writes a message and its recipients in one procedure call. The recipients travel as an
        /// XML document in recipientXmlData, so the caller must build XML in the shape the
        /// procedure parses.
        /// </summary>
        int SuperInsert(int createdUserId, int senderTableId, int senderRecordId, string senderNumber, string messageText, byte messageQueueDirection, bool isBulk, int? smsProviderConfigurationId, int? communicationId, string senderFirstName, string senderLastName, string recipientXmlData);
        /// <summary>
        /// No parameters are sent; which messages count as pending is decided entirely inside the
        /// procedure.
        /// </summary>
        ICollection<ISmsMessageSelectDto> SendSelect();
        /// <summary>
        /// Records a run with no arguments, so the procedure must stamp its own time or value.
        /// </summary>
        bool LastRunUpdate();
        /// <summary>
        /// Pairs with LastRunUpdate. The procedure's scalar is read as an int.
        /// </summary>
        int LastRunSelect();
        /// <summary>
        /// Removes messages by age, not by id. retentionDays is handed to the procedure unchanged,
        /// so any meaning for zero or negative values lies there.
        /// </summary>
        bool Delete(int retentionDays);
        /// <summary>
        /// Returns a collection although it filters by a single id. Callers should expect zero or
        /// one row.
        /// </summary>
        ICollection<ISmsMessageSelectDto> Select(int id);
}
}
