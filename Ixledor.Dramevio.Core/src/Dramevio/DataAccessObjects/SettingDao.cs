/*
 * Reads and writes setting rows by building lists of named input parameters and passing them, with
 * a stored procedure name or SQL text, to the Execute, ExecuteFirst, ExecuteScalar and
 * ExecuteNonQuery helpers of BaseDataAccessObject. Insert, Update and Delete override the base
 * operations for ISettingDto. The select methods map result rows onto SettingSelectDto and hand
 * them out through the ISettingSelectDto interface. Insert and Update send the same typed value
 * columns (DateTime, Date, Time, String, Integer, Decimal, Bool) plus DataType and ParentId, so a
 * column added to one list has no counterpart in the other until it is added there too. The class
 * declares no fields of its own.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

    public class SettingDao : BaseDataAccessObject<ISettingDto, SettingDto>, ISettingDao
    {
        /// <summary>
        /// The proxy is optional and goes straight to the base constructor, which decides what a
        /// null proxy leads to.
        /// </summary>
        public SettingDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// recordId and tableId are nullable and are passed through unchanged, so a call with null
        /// for both still sends all three parameters to ip_SettingSelect; every returned row is
        /// mapped into the collection.
        /// </summary>
        public ICollection<ISettingSelectDto> Select(byte settingType, int? recordId, byte? tableId)
        {
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("SettingType", settingType, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));

            return Execute<ISettingSelectDto, SettingSelectDto>("ip_SettingSelect", parameters, CommandType.StoredProcedure);
        }

        public DateTime ServerDateTimeSelect()
        {
            // Only the procedure name is given, so command type and parameters fall to the
            // ExecuteScalar defaults, and the scalar is read back as a DateTime.
            return ExecuteScalar<DateTime>("ip_ServerDateTimeSelect");
        }

        /// <summary>
        /// The parameter list carries CreatedUserId but no Id, because the new id comes back as the
        /// scalar result of ip_SettingInsert.
        /// </summary>
        public override bool Insert(ISettingDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SettingType", dto.SettingType, ParameterDirection.Input));
            parameters.Add(new DataParameter("SettingId", dto.SettingId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DataType", dto.DataType, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimeValue", dto.TimeValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("BoolValue", dto.BoolValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("ParentId", dto.ParentId, ParameterDirection.Input));

            // The scalar always overwrites dto.Id: a result of 42 sets Id to 42 and the method
            // returns true, while a result of 0 sets Id to 0 and the method returns false.
            dto.Id = ExecuteScalar<int>("ip_SettingInsert", parameters, CommandType.StoredProcedure);

            return dto.Id > 0;
        }

        /// <summary>
        /// Identifies the row by Id and sends ModifiedUserId where Insert sends CreatedUserId;
        /// every other column mirrors Insert, and the bool from ExecuteNonQuery is returned as it
        /// is.
        /// </summary>
        public override bool Update(ISettingDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("SettingType", dto.SettingType, ParameterDirection.Input));
            parameters.Add(new DataParameter("SettingId", dto.SettingId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DataType", dto.DataType, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimeValue", dto.TimeValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("BoolValue", dto.BoolValue, ParameterDirection.Input));
            parameters.Add(new DataParameter("ParentId", dto.ParentId, ParameterDirection.Input));

            return ExecuteNonQuery("ip_SettingUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only Id is sent, so the other properties of the dto play no part in the delete.
        /// </summary>
        public override bool Delete(ISettingDto dto)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_SettingDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the SettingSelectDto by a SettingId for a specific user
        /// </summary>
        /// <param name="settingId">The Id of the Setting to select</param>
        /// <param name="userId">The Id of the user</param>
        /// <param name="modifiedDateOnly">Passed on as the ModifiedDateOnly parameter</param>
        /// <returns>The first SettingSelectDto found</returns>
        public ISettingSelectDto SelectSettingForUser(int settingId, int userId, bool modifiedDateOnly)
        {
            var parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("SettingId", settingId, ParameterDirection.Input));
            parameters.Add(new DataParameter("UserId", userId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedDateOnly", modifiedDateOnly, ParameterDirection.Input));

            return ExecuteFirst<ISettingSelectDto, SettingSelectDto>("ip_SettingForUserSelect", parameters, CommandType.StoredProcedure);
        }

        public bool IsDisableBirthDateYear()
        {
            // Like ServerDateTimeSelect, this relies on the ExecuteScalar defaults for command
            // type and parameters, and reads the scalar as a bool.
            return ExecuteScalar<bool>("ip_SettingDisableBirthDateYearSelect");
        }

        public ISettingSelectDto BespokeSettingSelect(int settingId)
        {
            // settingId is formatted into the SQL text, so 12 gives "... SettingType = 0 AND
            // SettingId = 12" and the query runs with no parameter list; SettingType is fixed at
            // 0, and only these six value columns are read.
            var query = string.Format("SELECT DataType,DateValue,StringValue,IntegerValue,DecimalValue,BoolValue FROM Setting WHERE SettingType = 0 AND SettingId = {0}", settingId);

            // CommandType.Text is named because the command is raw SQL rather than a procedure
            // name; the parameters argument is left at its default.
            return ExecuteFirst<ISettingSelectDto, SettingSelectDto>(query, commandType: CommandType.Text);
        }

    }
}
