/*
 * Reads and writes record action log rows by building named DataParameter lists from arguments or
 * DTO properties and passing them, with a stored procedure name, to the query helpers inherited
 * from BaseDataAccessObject. Select returns a collection of select DTOs. Insert stores the new key
 * back on the DTO it was given. Update sends the changed columns of an existing row, identified by
 * Id. The class has no fields of its own, and each call builds a fresh parameter list.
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
	public class RecordActionLogDao : BaseDataAccessObject<IRecordActionLogDto, RecordActionLogDto>, IRecordActionLogDao
	{
		#region Constructors

			public RecordActionLogDao(IDataProxy dataProxy = null)
				: base(dataProxy)
			{

			}

		#endregion Constructors

		#region Select

			/// <summary>
			/// tableId, recordId, actionType and actionedUserId are nullable and are passed as
			/// given, null included, while verifiedState and isReadyForDeletion are value types, so
			/// every call sends a concrete value for those two.
			/// </summary>
			public ICollection<IRecordActionLogSelectDto> Select(int? tableId, int? recordId, int? actionType, byte verifiedState, bool isReadyForDeletion, int? actionedUserId)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>()
					{
						new DataParameter("TableId", tableId), 
						new DataParameter("RecordId", recordId), 
						new DataParameter("ActionType", actionType),
						new DataParameter("VerifiedState", verifiedState),
						new DataParameter("IsReadyForDeletion", isReadyForDeletion),
						new DataParameter("ActionedUserId", actionedUserId)
					};

				return Execute<IRecordActionLogSelectDto, RecordActionLogSelectDto>("ip_RecordActionLogSelect", parameters);
			}

		#endregion Select

		#region Insert

			public override bool Insert(IRecordActionLogDto dto)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>
					{
						new DataParameter("TableId", dto.TableId), 
						new DataParameter("RecordId", dto.RecordId), 
						new DataParameter("ActionType", dto.ActionType),
						new DataParameter("Comment", dto.Comment), 
						new DataParameter("CreatedUserId", dto.CreatedUserId), 
						new DataParameter("ActionedUserId", dto.ActionedUserId),
						new DataParameter("VerificationComment", dto.VerificationComment), 
						new DataParameter("VerifiedByUserId", dto.VerifiedByUserId),
						new DataParameter("VerifiedDateTime", dto.VerifiedDateTime), 
						new DataParameter("ActionReasonListItemId", dto.ActionReasonListItemId), 
						new DataParameter("RequestedMachineName", dto.RequestedMachineName), 
						new DataParameter("RecordName", dto.RecordName), 
						new DataParameter("RecordDetails", dto.RecordDetails)
					};

				// The integer from ExecuteScalar becomes the DTO's Id, so the caller reads the new
				// key from the DTO it passed in; for example, 57 sets Id to 57 and Insert returns
				// true, while 0 sets Id to 0 and returns false.
				dto.Id = ExecuteScalar<int>("ip_RecordActionLogInsert", parameters);

				return dto.Id > 0;
			}

		#endregion Insert

		#region Update

			public override bool Update(IRecordActionLogDto dto)
			{
				// CreatedUserId, ActionedUserId, ActionReasonListItemId and RequestedMachineName
				// are not sent on update, so a DTO field that must change after insert has to be
				// added to this list.
				IList<IDataParameter> parameters = new List<IDataParameter>
					{
						new DataParameter("Id", dto.Id),
						new DataParameter("TableId", dto.TableId), 
						new DataParameter("RecordId", dto.RecordId), 
						new DataParameter("ActionType", dto.ActionType), 
						new DataParameter("Comment", dto.Comment), 
						new DataParameter("VerificationComment", dto.VerificationComment), 
						new DataParameter("VerifiedByUserId", dto.VerifiedByUserId), 
						new DataParameter("VerifiedDateTime", dto.VerifiedDateTime),
						new DataParameter("ModifiedUserId", dto.ModifiedUserId),
						new DataParameter("RecordStatus", dto.RecordStatus),
						new DataParameter("RecordName", dto.RecordName),
						new DataParameter("RecordDetails", dto.RecordDetails),
						new DataParameter("IsActioned", dto.IsActioned),
						new DataParameter("DeletedByUserId", dto.DeletedByUserId),
						new DataParameter("DeletedMachineName", dto.DeletedMachineName)
					};

				// This calls the update procedure with a parameter set that
				// includes Id and ModifiedUserId.
				return ExecuteNonQuery("ip_RecordActionLogUpdate", parameters);
			}
		#endregion Update
	}
}
