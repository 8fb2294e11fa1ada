/*
 * Reads and writes address records through stored procedures, passing input parameters to the base
 * class's Execute, ExecuteFirst, ExecuteScalar and ExecuteNonQuery over the data proxy given to
 * the constructor. Lookups by id and by post code, location or geo location share one procedure
 * and one parameter builder. Lookups by linked table and record, by company and for duplicate
 * checks each send their own parameter set. Each write that carries a post code also sends a
 * search form of it from SearchHelper, so both stored values come from the same input. The Super
 * methods take plain values plus link XML instead of a dto and return the procedure's int result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers; 
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// Implementation of IAddressDao
    /// </summary>
    public class AddressDao : BaseDataAccessObject<IAddressDto, Ixledor.Dramevio.DataTransferObjects.AddressDto>, IAddressDao {
        /// <summary>
        /// Initializes a new instance of the AddressDao class.
        /// </summary>
        /// <param name="dataProxy">The IDataProxy that this class shoul use</param>
        public AddressDao(IDataProxy dataProxy = null)
            : base(dataProxy) {
        }

        /// <summary>
        /// Select a record by its Id
        /// </summary>
        /// <param name="id">The Id of the object to select</param>
        /// <returns>An object</returns>
        public IAddressSelectDto SelectFirst(int id) {
            // Builds the full filter set with only Id filled and the other three filters null,
            // then keeps just the first row, mapped into AddressSelectDto.
            IList<IDataParameter> parameters = SelectParameters(id);
            return base.ExecuteFirst<IAddressSelectDto, AddressSelectDto>("ip_AddressSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select that will return all records
        /// </summary>
        /// <returns>An object collection</returns>
        public System.Collections.Generic.ICollection<IAddressSelectDto> Select(string postCode = null, string location = null, int? geoLocationId = null) {
            // Uses the same builder and procedure as SelectFirst, but with Id null. Any of the
            // three filters can be left null: Select("AB1") sends PostCode AB1, with Id, Location
            // and GeoLocationId all null.
            IList<IDataParameter> parameters = SelectParameters(null, postCode, location, geoLocationId);
            return base.Execute<IAddressSelectDto, AddressSelectDto>("ip_AddressSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select by TableId and RecordId
        /// </summary>
        /// <param name="tableId">The table id of the linked record</param>
        /// <param name="recordId">The record id of the linked record</param>
        public System.Collections.Generic.ICollection<IAddressSelectDto> Select(int tableId, int recordId) {
            // Uses the same procedure as the other selects but sends only RecordId and TableId,
            // not the four parameters from SelectParameters.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            return base.Execute<IAddressSelectDto, AddressSelectDto>("ip_AddressSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select the addresses for company
        /// </summary>
        public System.Collections.Generic.ICollection<IAddressSelectDto> SelectForCompanyBasic(int companyId, bool includeGroup) {
            // includeGroup is passed through as a flag, and the current user's id is added as a
            // third parameter.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CompanyId", companyId, ParameterDirection.Input));
            parameters.Add(new DataParameter("IncludeGroup", includeGroup, ParameterDirection.Input));
            // The user id is read from the static StaticUserProxy at call time, so a user must
            // already be set there; if UserProxy or User is null, dereferencing it throws.
            parameters.Add(new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input));
            return base.Execute<IAddressSelectDto, AddressSelectDto>("ip_AddressForCompanyBasicSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Populate data parameters for select
        /// </summary>
        /// <param name="id">Id used in the where clause</param>
        /// <returns>Collection of data parameters</returns>
        private IList<IDataParameter> SelectParameters(int? id, string postCode = null, string location=null, int? geoLocationId=null) {

            // Always returns all four parameters, with null for any filter that was not given, so
            // every call through ip_AddressSelect from SelectFirst or Select sends the same
            // parameter names. A new filter added here reaches both callers.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            parameters.Add(new DataParameter("PostCode", postCode, ParameterDirection.Input));
            parameters.Add(new DataParameter("Location", location, ParameterDirection.Input));
            parameters.Add(new DataParameter("GeoLocationId", geoLocationId, ParameterDirection.Input));

            return parameters;
        }

        /// <summary>
        /// Insert a record
        /// </summary>
        /// <param name="dto">The datatransferobject to insert</param>
        /// <returns>boolean value describing if the insert was successful or not</returns>
        public override bool Insert(IAddressDto dto) {
            // CreatedUserId stamps the new row. Id and RecordStatus are not sent, and the id comes
            // back from the procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Address", dto.Address, ParameterDirection.Input));
            parameters.Add(new DataParameter("PostCode", dto.PostCode, ParameterDirection.Input));
            // The search form of the post code is derived from dto.PostCode at write time rather
            // than read from the dto, so the two stay in step on each insert.
            parameters.Add(new DataParameter("SearchPostCode", SearchHelper.GetSearchPostcode(dto.PostCode), ParameterDirection.Input));
            parameters.Add(new DataParameter("GeoLocationId", dto.GeoLocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressType", dto.AddressType, ParameterDirection.Input));
            // The returned id overwrites dto.Id even on failure. Only a positive id counts as
            // success: 17 gives true, while 0 or -1 gives false, which differs from the non-zero
            // check used for accounting entities.
            dto.Id=ExecuteScalar<int>("ip_AddressInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        /// <summary>
        /// Update a record
        /// </summary>
        /// <param name="dto">The datatransferobject to update</param>
        /// <returns>boolean value describing if the update was successful or not</returns>
        public override bool Update(IAddressDto dto) {
            // Keyed by dto.Id. Unlike Insert, it also sends RecordStatus and ModifiedUserId.
            // SearchPostCode is rebuilt from the new PostCode, so an edited post code also
            // refreshes its search form.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Address", dto.Address, ParameterDirection.Input));
            parameters.Add(new DataParameter("PostCode", dto.PostCode, ParameterDirection.Input));
            parameters.Add(new DataParameter("SearchPostCode", SearchHelper.GetSearchPostcode(dto.PostCode), ParameterDirection.Input));
            parameters.Add(new DataParameter("GeoLocationId", dto.GeoLocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressType", dto.AddressType, ParameterDirection.Input));
            // Returns the base ExecuteNonQuery result directly, and nothing is written back to the
            // dto.
            return ExecuteNonQuery("ip_AddressUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Delete a record
        /// </summary>
        /// <param name="dto">The datatransferobject to delete</param>
        /// <returns>boolean value describing if the delete was successful or not</returns>
        public override bool Delete(IAddressDto dto) {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Only the key is sent, so any dto with the right Id can be used for the delete.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_AddressDelete", parameters, CommandType.StoredProcedure);
        }
        
        /// <summary>
        /// Perform a super insert
        /// </summary>
        public int SuperInsert(int createdUserId, DateTime? createdDateTime, string address, string postCode, int? geoLocationId, string notes, int? locationId, string name, int addressType, string addressLinkXmlData) {
            // Takes every column as an argument instead of a dto, with a nullable created date
            // supplied by the caller. It adds AddressLinkXmlData, a string passed through
            // unchanged to the procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("Address", address, ParameterDirection.Input));
            parameters.Add(new DataParameter("PostCode", postCode, ParameterDirection.Input));
            parameters.Add(new DataParameter("SearchPostCode", SearchHelper.GetSearchPostcode(postCode), ParameterDirection.Input));
            parameters.Add(new DataParameter("GeoLocationId", geoLocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", notes, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationId", locationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", name, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressType", addressType, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressLinkXmlData", addressLinkXmlData, ParameterDirection.Input));
            // The procedure's scalar is returned as is, so the caller has to interpret the int;
            // nothing is written to any dto.
            return base.ExecuteScalar<int>("ip_AddressSuperInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Perform a ip_AddressSuperUpdate for the specified values
        /// </summary>
        public int SuperUpdate(int id, byte recordStatus, int modifiedUserId, DateTime? modifiedDateTime, string address, string postCode, int? geoLocationId, string notes, int? locationId, string name, int addressType, string addressLinkXmlData) {
            // Mirrors SuperInsert but is keyed by id and sends RecordStatus, ModifiedUserId and a
            // nullable ModifiedDateTime. recordStatus is a byte here, and SearchPostCode is again
            // derived from postCode.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", recordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedDateTime", modifiedDateTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("Address", address, ParameterDirection.Input));
            parameters.Add(new DataParameter("PostCode", postCode, ParameterDirection.Input));
            parameters.Add(new DataParameter("SearchPostCode", SearchHelper.GetSearchPostcode(postCode), ParameterDirection.Input));
            parameters.Add(new DataParameter("GeoLocationId", geoLocationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", notes, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationId", locationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", name, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressType", addressType, ParameterDirection.Input));
            parameters.Add(new DataParameter("AddressLinkXmlData", addressLinkXmlData, ParameterDirection.Input));
            // Like SuperInsert, it hands back the procedure's int result without checking it.
            return base.ExecuteScalar<int>("ip_AddressSuperUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        ///  Select by the addresses needed for duplicate checking
        /// </summary>
        /// <returns>A collection of Addresses</returns>
        public System.Collections.Generic.ICollection<IAddressSelectDto> SelectAddressForDuplicateCheck(int recordId, int tableId) {
            // Takes recordId before tableId, the reverse of Select(tableId, recordId), so swapped
            // int arguments at a call site still compile. The parameters are added by name, so the
            // procedure receives them the same way in both methods.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            return base.Execute<IAddressSelectDto, AddressSelectDto>("ip_AddressForDuplicateCheckSelect", parameters, CommandType.StoredProcedure);
        }
    }
}
