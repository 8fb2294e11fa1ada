using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IAddressDao : IBaseDataAccessObject<IAddressDto>
    {
            /// <summary>
        /// Select a record by its Id
        /// </summary>
        /// <param name="id">The Id of the object to select</param>
        /// <returns>An object</returns>
        IAddressSelectDto SelectFirst(int id);
        /// <summary>
        /// Select that will return all records
        /// </summary>
        /// <returns>An object collection</returns>
        ICollection<IAddressSelectDto> Select(string postCode = null, string location = null, int? geoLocationId = null);
        /// <summary>
        /// Select by TableId and RecordId
        /// </summary>
        /// <param name="tableId">The table id of the linked record</param>
        /// <param name="recordId">The record id of the linked record</param>
        ICollection<IAddressSelectDto> Select(int tableId, int recordId);
        /// <summary>
        /// Select the addresses for company
        /// </summary>
        ICollection<IAddressSelectDto> SelectForCompanyBasic(int companyId, bool includeGroup);
        /// <summary>
        ///  Select by the addresses needed for duplicate checking
        /// </summary>
        /// <returns>A collection of Addresses</returns>
        ICollection<IAddressSelectDto> SelectAddressForDuplicateCheck(int recordId, int tableId);
}
}
