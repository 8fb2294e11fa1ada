/*
 * Maps user field value records to stored procedure calls through the BaseDataAccessObject
 * helpers, which are built around the supplied IDataProxy. Each method builds a list of named
 * input parameters and runs exactly one stored procedure. SelectFirst and Select share
 * ip_UserFieldValueSelect, SelectForRecord uses its own procedure, and Insert, Update and Delete
 * each use a matching procedure. Insert and SuperInsert both call ip_UserFieldValueInsert and
 * write the scalar it returns into dto.Id, so the caller's object gains its new id. SuperInsert
 * also sends document encryption, compression and xml data. Reads return select DTOs rather than
 * the value DTO type.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class UserFieldValueDao : BaseDataAccessObject<IUserFieldValueDto, UserFieldValueDto>, IUserFieldValueDao
    {
        /// <summary>
        /// The proxy goes straight to the base class, whose Execute helpers run every command
        /// below.
        /// </summary>
        public UserFieldValueDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Sends only Id to the shared select procedure and maps the first returned row to
        /// UserFieldValueSelectDto.
        /// </summary>
        public IUserFieldValueSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
                {
                    new DataParameter("Id", id, ParameterDirection.Input),
                };

            return ExecuteFirst<IUserFieldValueSelectDto, UserFieldValueSelectDto>("ip_UserFieldValueSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Uses the same procedure as SelectFirst, but sends filters instead of a single Id. The
        /// nullable ids are passed through unchanged. Each id list arrives as one string, so any
        /// splitting is done inside the procedure. The three flags control merge-only rows,
        /// associated record names and verification.
        /// </summary>
        public ICollection<IUserFieldValueSelectDto> Select(int? userId, int? tableId, string userFieldIdList, string recordIdList, bool mergeFieldOnly, bool includeAssociatedRecordName, bool requiresVerification)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
                {
                    new DataParameter("TableId", tableId, ParameterDirection.Input),
                    new DataParameter("UserId", userId, ParameterDirection.Input),
                    new DataParameter("UserFieldIdList", userFieldIdList, ParameterDirection.Input),
                    new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                    new DataParameter("MergeFieldOnly", mergeFieldOnly, ParameterDirection.Input),
                    new DataParameter("IncludeAssociatedRecordName", includeAssociatedRecordName, ParameterDirection.Input),
					new DataParameter("RequiresVerification", requiresVerification, ParameterDirection.Input),
                };

            // Every returned row is mapped to UserFieldValueSelectDto and returned as a
            // collection.
            return
                Execute<IUserFieldValueSelectDto, UserFieldValueSelectDto>("ip_UserFieldValueSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Fetches the values held for one record of one table for the given user. The enum tableId
        /// is placed in the parameter as it is, with no cast.
        /// </summary>
        public ICollection<IUserFieldValueSelectDto> SelectForRecord(int? userId, DramevioTableId tableId, int recordId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
                {
                    new DataParameter("UserId", userId, ParameterDirection.Input),
                    new DataParameter("TableId", tableId, ParameterDirection.Input),
                    new DataParameter("RecordId", recordId, ParameterDirection.Input),
                };

            return
                Execute<IUserFieldValueSelectDto, UserFieldValueSelectDto>(
                    "ip_UserFieldValueForRecordSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the owner fields (UserFieldId, TableId, RecordId, CreatedUserId), every typed
        /// value column, the comment and the list value id. Only the columns matching the field's
        /// data type are expected to hold data. The method returns true whenever ExecuteScalar
        /// returns normally.
        /// </summary>
        public override bool Insert(IUserFieldValueDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
									{
										new DataParameter("UserFieldId", dto.UserFieldId, ParameterDirection.Input),
										new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
										new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
										new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
										new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input),
										new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input),
										new DataParameter("EndDateValue", dto.EndDateValue, ParameterDirection.Input),
										new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input),
										new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input),
										new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input),
										new DataParameter("BoolValue", dto.BoolValue, ParameterDirection.Input),
										new DataParameter("TimeValue", dto.TimeValue, ParameterDirection.Input),
										new DataParameter("AssociatedRecordId", dto.AssociatedRecordId, ParameterDirection.Input),
										new DataParameter("TextValue", dto.TextValue, ParameterDirection.Input),
										new DataParameter("Comment", dto.Comment, ParameterDirection.Input),
										new DataParameter("UserFieldListValueId", dto.UserFieldListValueId, ParameterDirection.Input),
                                    };

			// The scalar returned by the procedure becomes the new row's id, and it is written
			// back into the caller's dto.
			dto.Id = ExecuteScalar<int>("ip_UserFieldValueInsert", dataParameters, CommandType.StoredProcedure);
		
			return true;
		}

		/// <summary>
		/// Finds the row by Id and rewrites every value column, together with ModifiedUserId and
		/// RecordStatus. UserFieldId, TableId and RecordId are not sent, so this method cannot move
		/// a value to another field or record. The result is ExecuteNonQuery's boolean.
		/// </summary>
		public override bool Update(IUserFieldValueDto dto)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
									{
										new DataParameter("Id", dto.Id, ParameterDirection.Input),
										new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input),
										new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input),
										new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input),
										new DataParameter("EndDateValue", dto.EndDateValue, ParameterDirection.Input),
										new DataParameter("TimeValue", dto.TimeValue, ParameterDirection.Input),
										new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input),
										new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input),
										new DataParameter("AssociatedRecordId", dto.AssociatedRecordId, ParameterDirection.Input),
										new DataParameter("TextValue", dto.TextValue, ParameterDirection.Input),
										new DataParameter("BoolValue", dto.BoolValue, ParameterDirection.Input),
										new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
										new DataParameter("Comment", dto.Comment, ParameterDirection.Input),
										new DataParameter("UserFieldListValueId", dto.UserFieldListValueId, ParameterDirection.Input),
										new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
									};

			return ExecuteNonQuery("ip_UserFieldValueUpdate", dataParameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Only dto.Id is needed to identify the row to delete.
		/// </summary>
		public override bool Delete(IUserFieldValueDto dto)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
									{
										new DataParameter("Id", dto.Id, ParameterDirection.Input),
									};

			return ExecuteNonQuery("ip_UserFieldValueDelete", dataParameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Sends the same parameters as Insert plus three document parameters, in one call to the
		/// same insert procedure. The new id is both stored in dto.Id and returned, so callers can
		/// use either.
		/// </summary>
		public int SuperInsert(IUserFieldValueDto dto, byte documentEncryptionVersion, byte documentCompressionVersion, string documentXmlData)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
									{
										new DataParameter("UserFieldId", dto.UserFieldId, ParameterDirection.Input),
										new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
										new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
										new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
										new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input),
										new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input),
										new DataParameter("EndDateValue", dto.EndDateValue, ParameterDirection.Input),
										new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input),
										new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input),
										new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input),
										new DataParameter("BoolValue", dto.BoolValue, ParameterDirection.Input),
										new DataParameter("TimeValue", dto.TimeValue, ParameterDirection.Input),
										new DataParameter("AssociatedRecordId", dto.AssociatedRecordId, ParameterDirection.Input),
										new DataParameter("TextValue", dto.TextValue, ParameterDirection.Input),
										new DataParameter("Comment", dto.Comment, ParameterDirection.Input),
										new DataParameter("UserFieldListValueId", dto.UserFieldListValueId, ParameterDirection.Input),
										new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
										new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
										new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input),
									};

			// Same write-back as Insert, so Insert and SuperInsert leave dto in the same state.
			dto.Id = ExecuteScalar<int>("ip_UserFieldValueInsert", dataParameters, CommandType.StoredProcedure);

			return dto.Id;
		}

    }
}
