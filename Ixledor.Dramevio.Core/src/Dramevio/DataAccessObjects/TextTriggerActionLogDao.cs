/*
 * Persists action log entries tied to a text trigger, turning each DTO into input parameters for a
 * named stored procedure and handing them to the base-class executors. SelectFirst and Select
 * share one select procedure, keyed by the entry's Id or by TextTriggerId. Insert stores the
 * procedure's scalar in dto.Id and treats a positive id as success. Update and Delete identify the
 * row by that same Id, and Update also sends the ModifiedDateTime taken from the DTO.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class TextTriggerActionLogDao : BaseDataAccessObject<ITextTriggerActionLogDto, TextTriggerActionLogDto>, ITextTriggerActionLogDao
    {
        /// <summary>
        /// The proxy is optional and is forwarded as it is to the base class.
        /// </summary>
        public TextTriggerActionLogDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        //	Procedure	dbo.ip_TextTriggerActionLogSelect	@Id

        public ITextTriggerActionLogSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            // Returns one DTO through ExecuteFirst rather than a collection, though the procedure
            // is the same one that Select uses.
            return ExecuteFirst<ITextTriggerActionLogSelectDto, TextTriggerActionLogSelectDto>("ip_TextTriggerActionLogSelect", dataParameters, CommandType.StoredProcedure);
        }

        //	Procedure	dbo.ip_TextTriggerActionLogSelect	@TextTriggerId

        public ICollection<ITextTriggerActionLogSelectDto> Select(int textTriggerId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Only TextTriggerId is sent, so this returns whatever log entries the procedure
            // matches for that trigger.
            dataParameters.Add(new DataParameter("TextTriggerId", textTriggerId, ParameterDirection.Input));
            return Execute<ITextTriggerActionLogSelectDto, TextTriggerActionLogSelectDto>("ip_TextTriggerActionLogSelect", dataParameters, CommandType.StoredProcedure);
        }

        //  Function	dbo.ip_TextTriggerActionLogInsert	@CreatedUserId
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@TextTriggerId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@TableId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@RecordId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@UserId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@ActionArea	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@ActionType	Input
        //	Parameter	dbo.ip_TextTriggerActionLogInsert	@NotifyDateTime	Input

        public override bool Insert(ITextTriggerActionLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            // Every field from CreatedUserId to NotifyDateTime is read from the DTO with no checks
            // here; nulls or default values go to the procedure as given.
            dataParameters.Add(new DataParameter("TextTriggerId", dto.TextTriggerId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ActionArea", dto.ActionArea, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ActionType", dto.ActionType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("NotifyDateTime", dto.NotifyDateTime, ParameterDirection.Input));
            // The new key is written into the caller's DTO before success is judged from it.
            dto.Id = ExecuteScalar<int>("ip_TextTriggerActionLogInsert", dataParameters, CommandType.StoredProcedure);
            // A returned 15 sets dto.Id to 15 and gives true; a returned 0 sets dto.Id to 0 and
            // gives false, so callers can branch on the result.
            return (dto.Id > 0);
        }

        //  Procedure	dbo.ip_TextTriggerActionLogUpdate	@Id
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@RecordStatus
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@ModifiedUserId
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@ModifiedDateTime
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@TextTriggerId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@TableId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@RecordId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@UserId	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@ActionArea	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@ActionType	Input
        //	Parameter	dbo.ip_TextTriggerActionLogUpdate	@NotifyDateTime	Input

        public override bool Update(ITextTriggerActionLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Id picks the row; every column Insert sends except CreatedUserId is sent again, plus
            // RecordStatus, ModifiedUserId and ModifiedDateTime.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            // Unlike the other update methods in these classes, the modification time comes from
            // the DTO, so whatever ModifiedDateTime the caller set is what gets sent.
            dataParameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("TextTriggerId", dto.TextTriggerId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ActionArea", dto.ActionArea, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ActionType", dto.ActionType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("NotifyDateTime", dto.NotifyDateTime, ParameterDirection.Input));
            return ExecuteNonQuery("ip_TextTriggerActionLogUpdate", dataParameters, CommandType.StoredProcedure);
        }

        //  Procedure	TextTriggerActionLogDelete	@Id

        public override bool Delete(ITextTriggerActionLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Only dto.Id is read; the other fields of the DTO play no part in the delete.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_TextTriggerActionLogDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
