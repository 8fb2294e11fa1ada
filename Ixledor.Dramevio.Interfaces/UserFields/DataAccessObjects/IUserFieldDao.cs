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
}
}
