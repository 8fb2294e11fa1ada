/*
 * Reads and writes applicant inbox rows through stored procedures. Insert, Update, Select and
 * SetProcessingState read the current user's id from StaticUserProxy.UserProxy.User.Id, so a user
 * must be signed in before these calls. Insert stores the new id back on the DTO, and
 * SetProcessingState returns the row after its change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class ApplicantInboxDao : BaseDataAccessObject<IApplicantInboxDto, ApplicantInboxDto>, IApplicantInboxDao
	{
		public ApplicantInboxDao(IDataProxy dataProxy)
			: base(dataProxy)
		{
		}

		public IApplicantInboxSelectDto SelectFirst(int id)
		{
			// Sends only Id, without the UserId and filter parameters that Select adds.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return ExecuteFirst<IApplicantInboxSelectDto, ApplicantInboxSelectDto>("ip_ApplicantInboxSelect", parameters, CommandType.StoredProcedure);
		}

		public ICollection<IApplicantInboxSelectDto> Select(int? id, byte? status, string name = null, DateTime? fromDate = null, DateTime? toDate = null, bool justMine = false, bool showProcessed = false)
		{
			// UserId is always the current user, and the optional filters default to null or
			// false. A call with only id and status sends JustMine false and ShowProcessed false.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("Status", status, ParameterDirection.Input),
				new DataParameter("Name", name, ParameterDirection.Input),
				new DataParameter("FromDate", fromDate, ParameterDirection.Input),
				new DataParameter("ToDate", toDate, ParameterDirection.Input),
				new DataParameter("JustMine", justMine, ParameterDirection.Input),
				new DataParameter("ShowProcessed", showProcessed, ParameterDirection.Input)
			};

			return Execute<IApplicantInboxSelectDto, ApplicantInboxSelectDto>("ip_ApplicantInboxSelect", parameters, CommandType.StoredProcedure);
		}

		public override bool Insert(IApplicantInboxDto dto)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("InboundPersonId", dto.InboundPersonId, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("Payload", dto.Payload, ParameterDirection.Input),
				new DataParameter("Status", dto.Status, ParameterDirection.Input),
				new DataParameter("FirstName", dto.FirstName, ParameterDirection.Input),
				new DataParameter("MiddleName", dto.MiddleName, ParameterDirection.Input),
				new DataParameter("LastName", dto.LastName, ParameterDirection.Input),
				new DataParameter("UserIdList", dto.NotifyUserIds, ParameterDirection.Input),
				new DataParameter("NotificationDetails", dto.NotifyMessage, ParameterDirection.Input),
			};

			// The scalar result replaces dto.Id even when it is zero or negative. Only a result
			// above zero reports success, so a return of 0 leaves Id at 0 and gives false.
			dto.Id = ExecuteScalar<int>("ip_ApplicantInboxInsert", parameters, CommandType.StoredProcedure);

			return dto.Id > 0;
		}

		public override bool Update(IApplicantInboxDto dto)
		{
			// Sends only the id, record status, person, status, processing user and the current
			// user as modifier. Names, payload and notification fields are not part of this
			// update.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("Status", dto.Status, ParameterDirection.Input),
				new DataParameter("ProcessUserId", dto.ProcessUserId, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_ApplicantInboxUpdate", parameters, CommandType.StoredProcedure);
		}

		public override bool Delete(IApplicantInboxDto dto)
		{
			// Sends only the id, so just dto.Id needs a value for the delete.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_ApplicantInboxDelete", parameters, CommandType.StoredProcedure);
		}

		public IApplicantInboxSelectDto SetProcessingState(int id, byte status, int? personId = null)
		{
			// Records the current user as ProcessUserId together with the new status. A person id
			// is passed only when the caller gives one, and is null otherwise.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("ProcessUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("Status", status, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
			};

			// Returns the first row produced by the procedure, so the caller gets the entry as it
			// stands after the change, not the DTO that was sent in.
			return ExecuteFirst<IApplicantInboxSelectDto, ApplicantInboxSelectDto>("ip_ApplicantInboxProcessingUpdate", parameters, CommandType.StoredProcedure);
		}
	}
}
