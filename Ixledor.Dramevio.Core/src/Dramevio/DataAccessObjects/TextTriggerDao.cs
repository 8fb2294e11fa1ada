/*
 * Maps text-trigger records to and from stored procedures through the base data access class. Each
 * write method copies fields from an ITextTriggerDto into named DataParameters and runs one
 * procedure. Insert reads back a scalar as the new Id, while update and delete return the base
 * class's non-query result. Reads go through the single procedure ip_TextTriggerSelect, either
 * with an Id or with no parameters at all.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class TextTriggerDao : BaseDataAccessObject<ITextTriggerDto, TextTriggerDto>, ITextTriggerDao
    {
        /// <summary>
        /// The optional proxy, null when omitted, is passed unchanged to the base constructor.
        /// </summary>
        public TextTriggerDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Sends only an Id parameter to the shared select procedure and returns the first row
        /// mapped as TextTriggerSelectDto, typed through its interface.
        /// </summary>
        public ITextTriggerSelectDto SelectFirst(int id)
        {
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", id)
            });

            return ExecuteFirst<ITextTriggerSelectDto, TextTriggerSelectDto>("ip_TextTriggerSelect", parameterList, CommandType.StoredProcedure);
        }
        public ICollection<ITextTriggerSelectDto> Select()
        {
            // Calls the same select procedure with neither a parameter list nor a command type, so
            // whatever the base overload supplies for those is used.
            return Execute<ITextTriggerSelectDto, TextTriggerSelectDto>("ip_TextTriggerSelect");
        }

        public override bool Insert(ITextTriggerDto dto)
        {
            // Insert sends no Id, RecordStatus or ModifiedUserId; only the creator and the
            // trigger's content fields go to the procedure.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("TextWatchOption", dto.TextWatchOption),
                new DataParameter("Text", dto.Text),
                new DataParameter("SendNotification", dto.SendNotification),
                new DataParameter("CanEnterText", dto.CanEnterText),
                new DataParameter("WarnUser", dto.WarnUser)
            });

            // The procedure's scalar result overwrites the DTO's Id whether or not the insert
            // worked; a result of 0 sets Id to 0 and the method returns false.
            dto.Id = ExecuteScalar<int>("ip_TextTriggerInsert", parameterList, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(ITextTriggerDto dto)
        {
            // Update sends the same content fields as Insert, plus Id and RecordStatus, with
            // ModifiedUserId in place of CreatedUserId.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("TextWatchOption", dto.TextWatchOption),
                new DataParameter("Text", dto.Text),
                new DataParameter("SendNotification", dto.SendNotification),
                new DataParameter("CanEnterText", dto.CanEnterText),
                new DataParameter("WarnUser", dto.WarnUser)
            });

            return ExecuteNonQuery("ip_TextTriggerUpdate", parameterList, CommandType.StoredProcedure);
        }

        public override bool Delete(ITextTriggerDto dto)
        {
            // Only the DTO's Id is used; every other field is ignored on delete.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", dto.Id)
            });

            return ExecuteNonQuery("ip_TextTriggerDelete", parameterList, CommandType.StoredProcedure);
        }
    }
}
