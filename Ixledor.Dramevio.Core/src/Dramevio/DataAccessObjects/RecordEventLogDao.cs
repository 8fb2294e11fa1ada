/*
 * Writes and reads record event log rows through stored procedures, building a named DataParameter
 * list for each call and handing it to the inherited query helpers. SelectFirst and Select share
 * one select procedure and differ only in the parameters sent. Insert sets the DTO's Id from the
 * scalar the insert procedure returns. Update and Delete then address the row by that Id, together
 * with its table and record ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class RecordEventLogDao : BaseDataAccessObject<IRecordEventLogDto, RecordEventLogDto>, IRecordEventLogDao
	{
		#region Constructors
			public RecordEventLogDao(IDataProxy dataProxy)
				: base(dataProxy)
			{

			}
		#endregion Constructors

		#region Select
			public IRecordEventLogSelectDto SelectFirst(int id)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id)
				};

				return ExecuteFirst<IRecordEventLogSelectDto, RecordEventLogSelectDto>("ip_RecordEventLogSelect", parameters);
			}

			/// <summary>
			/// All four arguments are value types, so every call sends a concrete table, record and
			/// date range; there is no check here that fromDate precedes toDate.
			/// </summary>
			public ICollection<IRecordEventLogSelectDto> Select(int tableId, int recordId, DateTime fromDate, DateTime toDate)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("TableId", tableId),
					new DataParameter("RecordId", recordId),
					new DataParameter("FromDate", fromDate),
					new DataParameter("ToDate", toDate)
				};

				return Execute<IRecordEventLogSelectDto, RecordEventLogSelectDto>("ip_RecordEventLogSelect", parameters);
			}

		#endregion Select

		#region Insert
			public override bool Insert(IRecordEventLogDto dto)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>();
				parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
				parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
				parameters.Add(new DataParameter("TableId", dto.TableId));
				parameters.Add(new DataParameter("RecordId", dto.RecordId));
				// The DTO's RecordType property is sent under the name RecordEventLogRecordType,
				// which Update repeats; both must stay matched to the procedure's parameter name.
				parameters.Add(new DataParameter("RecordEventLogRecordType", dto.RecordType));
				parameters.Add(new DataParameter("Comment", dto.Comment));

				// The new key is copied onto the DTO, so a later Update or Delete of the same
				// object addresses the inserted row.
				dto.Id = ExecuteScalar<int>("ip_RecordEventLogInsert", parameters);

				return true;
			}
		#endregion Insert

		#region Update
			public override bool Update(IRecordEventLogDto dto)
			{
				// Unlike Insert, no user id is sent; only the row's Id, status, table, record,
				// type and comment go to the procedure.
				IList<IDataParameter> parameters = new List<IDataParameter>();
				parameters.Add(new DataParameter("Id", dto.Id));
				parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
				parameters.Add(new DataParameter("TableId", dto.TableId));
				parameters.Add(new DataParameter("RecordId", dto.RecordId));
				parameters.Add(new DataParameter("RecordEventLogRecordType", dto.RecordType));
				parameters.Add(new DataParameter("Comment", dto.Comment));

				return ExecuteNonQuery("ip_RecordEventLogUpdate", parameters);
			}

			#endregion Update

			#region Delete
			/// <summary>
			/// TableId and RecordId are sent with Id, so the DTO needs all three set before it is
			/// deleted.
			/// </summary>
			public override bool Delete(IRecordEventLogDto dto)
			{
				IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", dto.Id),
					new DataParameter("TableId", dto.TableId),
					new DataParameter("RecordId", dto.RecordId)
				};

				return ExecuteNonQuery("ip_RecordEventLogDelete", parameters);
			}
			#endregion Delete
	}
}
