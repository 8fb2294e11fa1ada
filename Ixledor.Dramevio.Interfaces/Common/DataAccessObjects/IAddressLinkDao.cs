using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IAddressLinkDao : IBaseDataAccessObject<IAddressLinkDto>
    {
            /// <summary>
        /// Lists every link that points to one address, whatever table or record it belongs to.
        /// </summary>
        ICollection<IAddressLinkSelectDto> SelectByAddressId(int addressId);
        /// <summary>
        /// Moves a single address link from one record to another in the specified table.
        /// </summary>
        /// <param name="tableId">The ID of the table containing both records.</param>
        /// <param name="fromRecordId">The ID of the record containing the address currently.</param>
        /// <param name="toRecordId">The ID of the record that the address will be moved to.</param>
        /// <param name="userId">The ID of the user performing the move</param>
        /// <returns>Returns true if the move was successful, false otherwise.</returns>
        bool MoveToRecord(int tableId, int fromRecordId, int toRecordId, int userId);
        /// <summary>
        /// Select a single address link for a specified table, record and address.
        /// </summary>
        IAddressLinkSelectDto SelectAddressLinkExistingData(int tableId, int recordId, int addressId);
        /// <summary>
        /// Identifies a link by its table, record and address together. The first matching row is
        /// returned.
        /// </summary>
        IAddressLinkSelectDto SelectFirstByLinkDetails(int tableId, int recordId, int addressId);
        /// <summary>
        /// Both filters are optional. A null value is still sent as a parameter, so what null means
        /// as a filter is decided by the procedure.
        /// </summary>
        ICollection<IAddressLinkSelectDto> Select(int? tableId = null, int? recordId = null);
}
}
