/*
 * Reads and writes industry record links through stored procedures. Each method packs its
 * arguments or DTO fields into a list of input parameters and hands them to the base data access
 * object, which runs them against the data proxy given to the constructor. Both selects call the
 * same select procedure, one with an Id and the other with a table and record pair. Insert, update
 * and delete each call their own procedure.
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
	public class IndustryRecordLinkDao : BaseDataAccessObject<IIndustryRecordLinkDto, IndustryRecordLinkDto>, IIndustryRecordLinkDao
	{
		#region Constructor
		public IndustryRecordLinkDao(IDataProxy dataProxy)
			: base(dataProxy)
		{ }

		#endregion //Constructor

		#region SELECT Methods
		/// <summary>
		/// Returns only the first mapped row from the shared select procedure, passing Id alone
		/// instead of TableId and RecordId.
		/// </summary>
		public IIndustryRecordLinkSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return base.ExecuteFirst<IIndustryRecordLinkSelectDto, IndustryRecordLinkSelectDto>("ip_IndustryRecordLinkSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Returns every row the select procedure yields for this table and record pair, mapped to
		/// select DTOs.
		/// </summary>
		public ICollection<IIndustryRecordLinkSelectDto> Select(int tableId, int recordId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("TableId", tableId, ParameterDirection.Input),
				new DataParameter("RecordId", recordId, ParameterDirection.Input)
			};

			return base.Execute<IIndustryRecordLinkSelectDto, IndustryRecordLinkSelectDto>("ip_IndustryRecordLinkSelect", parameters, CommandType.StoredProcedure);
		}
		#endregion

		#region NON SELECT METHODS

		/// <summary>
		/// Insert sends CreatedUserId but no Id, while Update sends ModifiedUserId together with
		/// Id.
		/// </summary>
		public override bool Insert(IIndustryRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
				new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
				new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
				new DataParameter("LinkType", dto.LinkType, ParameterDirection.Input)
			};

			// The procedure's scalar result is written back to dto.Id, so the caller's DTO carries
			// the new key. For example, a returned 17 sets Id to 17 and returns true, while 0 or
			// less returns false.
			dto.Id = ExecuteScalar<int>("ip_IndustryRecordLinkInsert", parameters, CommandType.StoredProcedure);
			return dto.Id > 0;
		}

		public override bool Update(IIndustryRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
				new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
				new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
				new DataParameter("LinkType", dto.LinkType, ParameterDirection.Input)
			};

			// The bool comes straight from the base ExecuteNonQuery.
			return ExecuteNonQuery("ip_IndustryRecordLinkUpdate", parameters, CommandType.StoredProcedure);
		}

		public override bool Delete(IIndustryRecordLinkDto dto)
		{
			// Delete passes TableId and RecordId along with Id, not the Id alone.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
				new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input)
			};

			return ExecuteNonQuery("ip_IndustryRecordLinkDelete", parameters, CommandType.StoredProcedure);
		}
		#endregion
	}
}
