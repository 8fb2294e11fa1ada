using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects
{
    public interface IUserFieldDao : IBaseDataAccessObject<IUserFieldDto>
    {
            /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldSelectDto.</returns>
        IUserFieldSelectDto SelectFirst(int id);
        /// <summary>
        /// Datatypes the detect update.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <returns>System.Byte.</returns>
        byte DataTypeDetectUpdate(int userFieldId);
        /// <summary>
        /// Changes the type of the data.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <param name="targetDataType">Type of the target data.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns>System.Int32.</returns>
        int ChangeDataType(int userFieldId, byte targetDataType, int modifiedUserId);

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
        ICollection<IUserFieldSelectDto> Select(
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
            bool includeListValues = false);
}
}
