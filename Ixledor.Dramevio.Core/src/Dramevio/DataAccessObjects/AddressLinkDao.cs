/*
 * Reads and writes address link rows, each tying an address to a record in a given table, by
 * calling stored procedures through the inherited Execute helpers. Every method builds a list of
 * named DataParameter values and hands it to ExecuteFirst, Execute, ExecuteScalar or
 * ExecuteNonQuery, together with a procedure name and CommandType.StoredProcedure. The four read
 * methods share one select procedure and differ only in which filters they send. Insert, update,
 * delete and move each call their own procedure. Insert writes the new key back onto the DTO it is
 * given, so later Update or Delete calls on that same object carry the key.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The overrides below show that the base's Insert, Update and Delete take the first type
    /// argument, IAddressLinkDto.
    /// </summary>
    public class AddressLinkDao : BaseDataAccessObject<IAddressLinkDto, AddressLinkDto>, IAddressLinkDao
    {
        /// <summary>
        /// The proxy is optional and is passed straight to the base constructor, so any handling of
        /// null happens there.
        /// </summary>
        public AddressLinkDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        public IAddressLinkSelectDto SelectFirstById(
            int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id), 
            };

            // Sends only Id to the shared select procedure and returns the first row, mapped to
            // AddressLinkSelectDto.
            return ExecuteFirst<AddressLinkSelectDto, AddressLinkSelectDto>("ip_AddressLinkSelect", dataParameters, CommandType.StoredProcedure);
        }

        public IAddressLinkSelectDto SelectFirstByLinkDetails(
            int tableId, int recordId, int addressId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("AddressId", addressId)
            };

            // Uses the same procedure as SelectFirstById but filters by table, record and address
            // instead of Id, so a link for a known combination can be found without its key.
            return ExecuteFirst<AddressLinkSelectDto, AddressLinkSelectDto>("ip_AddressLinkSelect", dataParameters, CommandType.StoredProcedure);
        }

        public ICollection<IAddressLinkSelectDto> Select(
            int? tableId = null, int? recordId = null)
        {
            // Both filters are nullable and default to null, so calling Select() with no arguments
            // sends two null values; which rows that yields is up to the procedure.
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
            };

            return Execute<IAddressLinkSelectDto, AddressLinkSelectDto>("ip_AddressLinkSelect",
                dataParameters, CommandType.StoredProcedure);
        }

        public ICollection<IAddressLinkSelectDto> SelectByAddressId(
            int addressId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("AddressId", addressId),
            };

            // Sends only AddressId, so the result is not limited to one table or record.
            return Execute<IAddressLinkSelectDto, AddressLinkSelectDto>("ip_AddressLinkSelect",
                dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Moves a single address link from one record to another in the specified table.
        /// </summary>
        /// <param name="tableId">The ID of the table containing both records.</param>
        /// <param name="fromRecordId">The ID of the record containing the address currently.</param>
        /// <param name="toRecordId">The ID of the record that the address will be moved to.</param>
        /// <param name="userId">The ID of the user performing the move</param>
        /// <returns>Returns true if the move was successful, false otherwise.</returns>
        public bool MoveToRecord(int tableId, int fromRecordId, int toRecordId, int userId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("UserId", userId),
                new DataParameter("TableId", tableId),
                new DataParameter("FromRecordId", fromRecordId),
                new DataParameter("ToRecordId", toRecordId),
            };

            // The result is whatever bool ExecuteNonQuery reports; no row count or new id is read
            // here.
            return ExecuteNonQuery("ip_AddressLinkMoveUpdate", dataParameters, CommandType.StoredProcedure);
        }

        public override bool Insert(IAddressLinkDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("AddressId", dto.AddressId),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("IsInvoicing", dto.IsInvoicing),
                new DataParameter("IsPrimary", dto.IsPrimary),
            };

            // The scalar result of the insert procedure is taken as the new key and stored on the
            // caller's DTO before the check. As a result, dto.Id is overwritten even when the
            // result is 0 and the method returns false.
            dto.Id = ExecuteScalar<int>("ip_AddressLinkInsert", dataParameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(IAddressLinkDto dto)
        {
            // Unlike Insert, this sends Id and ModifiedUserId rather than CreatedUserId, so the
            // DTO must already hold a key from Insert or a select.
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("AddressId", dto.AddressId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("IsInvoicing", dto.IsInvoicing),
                new DataParameter("IsPrimary", dto.IsPrimary),
            };

            return ExecuteNonQuery("ip_AddressLinkUpdate", dataParameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IAddressLinkDto dto)
        {
            // Only Id identifies the row; every other field on the DTO is ignored.
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
            };

            return ExecuteNonQuery("ip_AddressLinkDelete", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select a single address link for a specified table, record and address.
        /// </summary>
        public IAddressLinkSelectDto SelectAddressLinkExistingData(
            int tableId, int recordId, int addressId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("AddressId", addressId),
            };

            // Takes the same three values as SelectFirstByLinkDetails but calls a separate
            // procedure, so the two lookups may match rows differently; keep this in mind when
            // changing either one.
            return ExecuteFirst<IAddressLinkSelectDto, AddressLinkSelectDto>("ip_AddressLinkExistingDataSelect", dataParameters, 
                CommandType.StoredProcedure);
        }
    }
}
