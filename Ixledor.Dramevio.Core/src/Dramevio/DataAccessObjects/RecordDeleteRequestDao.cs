/*
 * Stores and reads record delete requests through stored procedures, turning method arguments or
 * DTO properties into named DataParameter lists for the inherited ExecuteFirst, Execute,
 * ExecuteScalar and ExecuteNonQuery helpers. Insert writes the returned key onto the DTO.
 * SelectFirst, Update and Delete then address a request by that Id. BulkDelete passes a single
 * string as RecordIds in one call.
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
	public class RecordDeleteRequestDao : BaseDataAccessObject<IRecordDeleteRequestDto, RecordDeleteRequestDto>, IRecordDeleteRequestDao
	{
		#region Constructors

		public RecordDeleteRequestDao(IDataProxy dataProxy)
			: base(dataProxy)
			{

			}

		#endregion Constructors

		#region Select
		/// <summary>
		/// Shares the select procedure with Select but sends only Id, leaving the table, record and
		/// row-number parameters out of the list entirely.
		/// </summary>
		public IRecordDeleteRequestSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
				{
					new DataParameter("Id", id)
				};

			return ExecuteFirst<IRecordDeleteRequestSelectDto, RecordDeleteRequestSelectDto>("ip_RecordDeleteRequestSelect", parameters);
		}

		/// <summary>
		/// All four arguments are nullable and are passed as given; this method doesn't check the
		/// order or range of startRowNumber and endRowNumber.
		/// </summary>
		public ICollection<IRecordDeleteRequestSelectDto> Select(int? tableId, int? recordId, int? startRowNumber, int? endRowNumber)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{ 
					new DataParameter("TableId", tableId),
					new DataParameter("RecordId", recordId),
					new DataParameter("StartRowNumber", startRowNumber), 
					new DataParameter("EndRowNumber", endRowNumber) 
				};

			return Execute<IRecordDeleteRequestSelectDto, RecordDeleteRequestSelectDto>("ip_RecordDeleteRequestSelect", parameters);
		}

		public override bool Insert(IRecordDeleteRequestDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("RecordStatus", dto.RecordStatus),
					new DataParameter("CreatedUserId", dto.CreatedUserId),
					new DataParameter("UserId", dto.UserId),
					new DataParameter("DeleteReasonListItemId", dto.DeleteReasonListItemId),
					new DataParameter("RequestedMachineName", dto.RequestedMachineName),
					new DataParameter("TableId", dto.TableId),
					new DataParameter("RecordId", dto.RecordId),
					new DataParameter("RecordName", dto.RecordName),
					new DataParameter("RecordDetails", dto.RecordDetails),
					new DataParameter("Comment", dto.Comment)
				};

			// The scalar result becomes the DTO's Id; a result of 12 gives Id 12 and true, while 0
			// or a negative value gives false.
			dto.Id = ExecuteScalar<int>("ip_RecordDeleteRequestInsert", parameters);
			return dto.Id > 0;
		}

		public override bool Update(IRecordDeleteRequestDto dto)
		{
			// Only status, modifier and deletion fields are sent, so table, record, reason and
			// comment values cannot be changed through this method.
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", dto.Id),
					new DataParameter("RecordStatus", dto.RecordStatus),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                    new DataParameter("IsDeleted", dto.IsDeleted),
                    new DataParameter("DeletedByUserId", dto.DeletedByUserId),
					new DataParameter("DeletedMachineName", dto.DeletedMachineName)
				};

			return ExecuteNonQuery("ip_RecordDeleteRequestUpdate", parameters);
		}

        public override bool Delete(IRecordDeleteRequestDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", dto.Id)
                };
            return ExecuteNonQuery("ip_RecordDeleteRequestDelete", parameters);
        }

        /// <summary>
        /// The string goes to the procedure unchanged as one RecordIds value; its format is neither
        /// built nor checked here.
        /// </summary>
        public bool BulkDelete(string recordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("RecordIds", recordIdList)
                };
            return ExecuteNonQuery("ip_RecordDeleteRequestBulkDelete", parameters);
        }
        #endregion Update
    }
}
