/*
 * Reads and writes placement expense records through stored procedures. Each call builds a list of
 * named input parameters and passes it to the base data access helpers. Reads come in two forms
 * that share one procedure: a single record by id, or a filtered collection by placement, company
 * or person. Insert and Update both send the instance's IsPlacementValueUpdated flag as
 * UpdateValue, so callers must set that flag on the DAO before either call, and it persists across
 * calls on the same object. Insert writes the new key back onto the DTO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class ExpenseDao : BaseDataAccessObject<IExpenseDto, ExpenseDto>, IExpenseDao
	{
		public ExpenseDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		/// <summary>
		/// Shares ip_ExpenseSelect with the filtered Select but passes only Id, and returns one
		/// select DTO rather than a collection.
		/// </summary>
		public IExpenseSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
			};

			return base.ExecuteFirst<IExpenseSelectDto, ExpenseSelectDto>("ip_ExpenseSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// The nullable ids let a caller leave out any of the three filters, for example
		/// placementId 12 with null company and person ids. The two flags are always sent. How
		/// nulls and flags narrow the result is decided inside the procedure.
		/// </summary>
		public ICollection<IExpenseSelectDto> Select(int? placementId, int? companyId, int? personId, bool isUninvoiced, bool isUnpaid)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("PlacementId", placementId, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("IsUninvoiced", isUninvoiced, ParameterDirection.Input),
				new DataParameter("IsUnpaid", isUnpaid, ParameterDirection.Input),
			};

			return base.Execute<IExpenseSelectDto, ExpenseSelectDto>("ip_ExpenseSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Defaults to false, unlike the contract-period DAO's flag, which starts true. Expense
		/// writes therefore send UpdateValue = false until a caller sets this.
		/// </summary>
		public bool IsPlacementValueUpdated { get; set; }
		/// <summary>
		/// Sends the full expense, including currency, tax, payment source, receipt, dates and
		/// list-item ids. The scalar the procedure returns becomes dto.Id, and only a positive id
		/// counts as success, so a returned 0 yields false.
		/// </summary>
		public override bool Insert(IExpenseDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
				new DataParameter("Value", dto.Value, ParameterDirection.Input),
				new DataParameter("TaxValue", dto.TaxValue, ParameterDirection.Input),
				new DataParameter("CurrencyId", dto.CurrencyId, ParameterDirection.Input),
				new DataParameter("PaymentSource", dto.PaymentSource, ParameterDirection.Input),
				new DataParameter("HasReceipt", dto.HasReceipt, ParameterDirection.Input),
				new DataParameter("Description", dto.Description, ParameterDirection.Input),
				new DataParameter("IncurredOnDate ", dto.IncurredOnDate, ParameterDirection.Input),
				new DataParameter("PaidOnDate", dto.PaidOnDate, ParameterDirection.Input),
				new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
				new DataParameter("UpdateValue" , IsPlacementValueUpdated , ParameterDirection.Input),

			};

			dto.Id = ExecuteScalar<int>("ip_ExpenseInsert", parameters, CommandType.StoredProcedure);
			return (dto.Id > 0);
		}

		/// <summary>
		/// Sends the same field set as Insert, keyed by Id. It carries RecordStatus and
		/// ModifiedUserId in place of CreatedUserId and PlacementId, so the placement is not passed
		/// and cannot be changed here.
		/// </summary>
		public override bool Update(IExpenseDto dto)
		{

			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("Value", dto.Value, ParameterDirection.Input),
				new DataParameter("TaxValue", dto.TaxValue, ParameterDirection.Input),
				new DataParameter("CurrencyId", dto.CurrencyId, ParameterDirection.Input),
				new DataParameter("PaymentSource", dto.PaymentSource, ParameterDirection.Input),
				new DataParameter("HasReceipt", dto.HasReceipt, ParameterDirection.Input),
				new DataParameter("Description", dto.Description, ParameterDirection.Input),
				new DataParameter("IncurredOnDate ", dto.IncurredOnDate, ParameterDirection.Input),
				new DataParameter("PaidOnDate", dto.PaidOnDate, ParameterDirection.Input),
				new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
				new DataParameter("UpdateValue" , IsPlacementValueUpdated , ParameterDirection.Input),
			  };

			return ExecuteNonQuery("ip_ExpenseUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Removes a single expense, identified by its id alone.
		/// </summary>
		public override bool Delete(IExpenseDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_ExpenseDelete", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Calls the same procedure as Delete but passes PlacementId instead of Id, so the
		/// procedure receives a different parameter set.
		/// </summary>
		public bool DeleteByPlacementId(int placementId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("PlacementId", placementId, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_ExpenseDelete", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Updates many expenses in one database call: the ids travel as a single string parameter.
		/// A null invoicedDateTime is passed through as null.
		/// </summary>
		public bool BulkUpdateInvoicedDate(string idList, DateTime? invoicedDateTime, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("IdList", idList, ParameterDirection.Input),
				new DataParameter("InvoicedDateTime", invoicedDateTime, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
			  };

			return ExecuteNonQuery("ip_ExpenseInvoicedDateUpdate", parameters, CommandType.StoredProcedure);
		}
	}
}
