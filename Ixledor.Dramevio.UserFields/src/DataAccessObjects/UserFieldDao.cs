/*
 * Maps user field operations onto stored procedure calls: each method builds a list of named input
 * DataParameter values and passes it, with a procedure name and CommandType.StoredProcedure, to an
 * execute helper inherited from BaseDataAccessObject. Reads go through Execute or ExecuteFirst and
 * come back as IUserFieldSelectDto values built as UserFieldSelectDto. Single-value calls go
 * through ExecuteScalar, and Update and Delete go through ExecuteNonQuery. The class has no fields
 * of its own beyond the data proxy handed to the base constructor, so its methods can be called in
 * any order. Insert is the one method that writes back into its argument, by setting dto.Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Class UserFieldDao.
    /// Implements the <see cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldDto, Ixledor.Dramevio.DataTransferObjects.UserFieldDto}" />
    /// Implements the <see cref="Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects.IUserFieldDao" />
    /// </summary>
    /// <seealso cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldDto, Ixledor.Dramevio.DataTransferObjects.UserFieldDto}" />
    /// <seealso cref="Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects.IUserFieldDao" />
    public class UserFieldDao
        : BaseDataAccessObject<IUserFieldDto, UserFieldDto>
        , IUserFieldDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserFieldDao" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public UserFieldDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        /// <summary>
        /// Selects the specified table identifier.
        /// </summary>
        /// <param name="tableId">The table identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="includeAssigned">if set to <c>true</c> [include assigned].</param>
        /// <param name="startRowNumber">The start row number.</param>
        /// <param name="endRowNumber">The end row number.</param>
        /// <param name="sortColumn">The sort column.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="name">The name.</param>
        /// <param name="mergeFieldName">Name of the merge field.</param>
        /// <param name="includeListValues">if set to <c>true</c> [include list values].</param>
        /// <returns>ICollection&lt;Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldSelectDto&gt;.</returns>
        public ICollection<IUserFieldSelectDto> Select(
            int? tableId = null,
            int? userId = null,
            bool includeAssigned = false,
            int? startRowNumber = null,
            int? endRowNumber = null,
            int? sortColumn = null,
            byte sortOrder = 0,
            string filterText = null,
            string name = null,
            string mergeFieldName = null,
            bool includeListValues = false)
        {
            // Null and zero both end up as null, so a caller passing 0 for an unset table sends
            // the same TableId as one passing nothing: tableId 0 becomes null, while tableId 7
            // stays 7. Other ids, such as userId, get no such mapping, so a 0 there is sent as 0.
            if ((tableId ?? 0) == 0)
            {
                tableId = null;
            }

            // Every argument is forwarded under the name the procedure receives, nulls and
            // defaults included. startRowNumber, endRowNumber and the sort settings are passed as
            // given, with no range or order check here, so an end row before the start row reaches
            // the procedure unchanged.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("IncludeAssigned", includeAssigned, ParameterDirection.Input),
                new DataParameter("StartRowNumber", startRowNumber, ParameterDirection.Input),
                new DataParameter("EndRowNumber", endRowNumber, ParameterDirection.Input),
                new DataParameter("SortColumn", sortColumn, ParameterDirection.Input),
                new DataParameter("SortOrder", sortOrder, ParameterDirection.Input),
                new DataParameter("FilterText", filterText, ParameterDirection.Input),
                new DataParameter("Name", name, ParameterDirection.Input),
                new DataParameter("MergeFieldName", mergeFieldName, ParameterDirection.Input),
                new DataParameter("IncludeListValues", includeListValues, ParameterDirection.Input)
            };

            // Rows are built as UserFieldSelectDto and exposed through IUserFieldSelectDto.
            // SelectFirst calls this same procedure, but with an Id instead of these filters.
            return Execute<IUserFieldSelectDto, UserFieldSelectDto>("ip_UserFieldSelect", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldSelectDto.</returns>
        public IUserFieldSelectDto SelectFirst(int id)
        {
            // Only Id is sent; none of Select's filter parameters are passed, so the procedure
            // receives just this one parameter.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // ExecuteFirst reads the same ip_UserFieldSelect result shape as Select, but returns a
            // single row instead of a collection.
            return ExecuteFirst<IUserFieldSelectDto, UserFieldSelectDto>("ip_UserFieldSelect", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for compliance.
        /// </summary>
        /// <param name="tableId">The table identifier.</param>
        /// <returns>ICollection&lt;IUserFieldSelectDto&gt;.</returns>
        public ICollection<IUserFieldSelectDto> SelectForCompliance (int tableId)
        {
            // tableId is a plain int here and is sent unchanged, so unlike Select, a 0 reaches the
            // procedure as 0 and is not turned into null.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input)
            };

            // Results use the same DTO pair as Select, but come from a separate procedure.
            return Execute<IUserFieldSelectDto, UserFieldSelectDto>("ip_UserFieldForComplianceSelect", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Datatypes the detect update.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <returns>System.Byte.</returns>
        public Byte DataTypeDetectUpdate(int userFieldId)
        {
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("UserFieldId", userFieldId, ParameterDirection.Input)
            };

            // The procedure's scalar result is read as a byte and handed straight back to the
            // caller; this method makes no check on its value.
            return ExecuteScalar<Byte>("ip_UserFieldDataTypeDetectUpdate", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Changes the type of the data.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <param name="targetDataType">Type of the target data.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns>System.Int32.</returns>
        public int ChangeDataType( int userFieldId, byte targetDataType, int modifiedUserId)
        {
            // All three arguments are non-nullable, so each call sends a concrete value for every
            // parameter, with targetDataType going out as a byte.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("UserFieldId", userFieldId, ParameterDirection.Input),
                new DataParameter("TargetDataType", targetDataType, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            // The int the procedure returns is passed back as it is; the method gives it no
            // further meaning and updates no DTO.
            return ExecuteScalar<int>("ip_UserFieldDataTypeSwap", databaseParameters, CommandType.StoredProcedure);
        }
        #region IBaseDataAccessObject<IUserFieldDto> Members

        /// <summary>
        /// Inserts the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if a record was inserted, <c>false</c> otherwise.</returns>
        public override bool Insert(IUserFieldDto dto)
        {            
            // Insert sends CreatedUserId but no Id, RecordStatus or ModifiedUserId.
            // dto.TableIdList goes out under the parameter name TableAssociationList, a list that
            // Update never sends.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("MergeFieldName", dto.MergeFieldName, ParameterDirection.Input),
                new DataParameter("DataType", dto.DataType, ParameterDirection.Input),
                new DataParameter("InputControl", dto.InputControl, ParameterDirection.Input),
                new DataParameter("Description",dto.Description, ParameterDirection.Input),
                new DataParameter("PermissionGroupId", dto.PermissionGroupId, ParameterDirection.Input),
                new DataParameter("MinimumRange", dto.MinimumRange, ParameterDirection.Input),
                new DataParameter("MaximumRange", dto.MaximumRange, ParameterDirection.Input),
                new DataParameter("BooleanTrueText", dto.BooleanTrueText, ParameterDirection.Input),
                new DataParameter("BooleanFalseText", dto.BooleanFalseText, ParameterDirection.Input),
                new DataParameter("DefaultValue", dto.DefaultValue, ParameterDirection.Input),
                new DataParameter("IsListValue", dto.IsListValue, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", dto.AssociatedTableId, ParameterDirection.Input),
                new DataParameter("IsMergeField", dto.IsMergeField, ParameterDirection.Input),
                new DataParameter("IsPublished", dto.IsPublished, ParameterDirection.Input),
                new DataParameter("MergeFieldFormat", dto.MergeFieldFormat, ParameterDirection.Input),
                new DataParameter("TableAssociationList", dto.TableIdList, ParameterDirection.Input),
            };

            // The scalar the procedure returns is written straight into dto.Id, so the caller's
            // object carries it afterwards. This assignment happens even when the value is not
            // positive.
            dto.Id = ExecuteScalar<int>("ip_UserFieldInsert", databaseParameters, CommandType.StoredProcedure);
            // Success is judged only by the returned id: 42 gives true, while 0 or any negative
            // value gives false.
            return dto.Id > 0 ? true : false;
        }

        /// <summary>
        /// Updates the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if the update succeeded, <c>false</c> otherwise.</returns>
        public override bool Update(IUserFieldDto dto)
        {
            // Update identifies the row by dto.Id and sends RecordStatus and ModifiedUserId in
            // place of Insert's CreatedUserId. It also adds UpdateAssociatedPermissionGroups and
            // leaves out the table association list, so changing dto.TableIdList has no effect
            // through this method.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("MergeFieldName", dto.MergeFieldName, ParameterDirection.Input),
                new DataParameter("DataType", dto.DataType, ParameterDirection.Input),
                new DataParameter("InputControl", dto.InputControl, ParameterDirection.Input),
                new DataParameter("Description",dto.Description, ParameterDirection.Input),
                new DataParameter("PermissionGroupId", dto.PermissionGroupId, ParameterDirection.Input),
                new DataParameter("MinimumRange", dto.MinimumRange, ParameterDirection.Input),
                new DataParameter("MaximumRange", dto.MaximumRange, ParameterDirection.Input),
                new DataParameter("BooleanTrueText", dto.BooleanTrueText, ParameterDirection.Input),
                new DataParameter("BooleanFalseText", dto.BooleanFalseText, ParameterDirection.Input),
                new DataParameter("DefaultValue", dto.DefaultValue, ParameterDirection.Input),
                new DataParameter("IsListValue", dto.IsListValue, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", dto.AssociatedTableId, ParameterDirection.Input),
                new DataParameter("IsMergeField", dto.IsMergeField, ParameterDirection.Input),
                new DataParameter("IsPublished", dto.IsPublished, ParameterDirection.Input),
                new DataParameter("MergeFieldFormat", dto.MergeFieldFormat, ParameterDirection.Input),
                new DataParameter("UpdateAssociatedPermissionGroups", dto.UpdateAssociatedPermissionGroups, ParameterDirection.Input),
            };

            // The bool from ExecuteNonQuery is returned unchanged, and dto is not modified.
            return ExecuteNonQuery("ip_UserFieldUpdate", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if the delete succeeded, <c>false</c> otherwise.</returns>
        public override bool Delete(IUserFieldDto dto)
        {
            // Only dto.Id is read, so the other DTO fields may hold any value when deleting.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            // Same ExecuteNonQuery pattern as Update, with its bool returned directly.
            return ExecuteNonQuery("ip_UserFieldDelete", databaseParameters, CommandType.StoredProcedure);
        }

        #endregion
    }
}
