/*
 * Maps expenses between the select row, the writable DTO and the business object. The select path
 * copies the stored expense columns and the joined person, company, contact, job, type and status
 * display values. It also copies the linked document fields, then expands attached documents from
 * an XML field into a typed collection. The two write paths share one field set: the stored
 * amounts, dates, flags, list item ids, payment source and notes. PaymentSource travels as an
 * integer in the DTOs; it is cast to ExpensePaySource on the way in and to byte on the way out.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Linq;

namespace Ixledor.Dramevio.Adaptors
{
    #region ExpenseAdaptor - Class

    /// <summary>
    /// Expense Adaptor
    /// </summary>
    public class ExpenseAdaptor : CommonWorkspaceAdaptor<IExpense, IExpenseSelectDto, IExpenseDto>
    {
        #region CreateBusinessObject
        /// <summary>
        /// Create a business object Expense
        /// </summary>
        /// <param name="item">Expense dto</param>
        /// <returns>Business Object</returns>
        public override IExpense CreateBusinessObject(IExpenseSelectDto item)
        {
            // Status is cast to TimesheetAndExpenseStatus only here. The write paths never set it
            // and carry StatusListItemId instead, so an object built from a DTO keeps whatever
            // Status the Expense constructor sets. Like the PaymentSource cast, it accepts any
            // integer, defined member or not.
            IExpense i = new Expense()
            {
                //Inherited properties
                PlacementId = item.PlacementId,
                Value = item.Value,
                TaxValue = item.TaxValue,
                CurrencyId = item.CurrencyId,
                HasReceipt = item.HasReceipt,
                Description = item.Description,
                IncurredOnDate = item.IncurredOnDate,
                PaidOnDate = item.PaidOnDate,
                InvoicedDate = item.InvoicedDate,

                //Select Dto Properties
                PersonId = item.PersonId,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,

                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,

                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                WorkingForCompanyContactTitle = item.WorkingForCompanyContactTitle,
                WorkingForCompanyContactFirstName = item.WorkingForCompanyContactFirstName,
                WorkingForCompanyContactMiddleName = item.WorkingForCompanyContactMiddleName,
                WorkingForCompanyContactLastName = item.WorkingForCompanyContactLastName,

                JobId = item.JobId,
                JobTitle = item.JobTitle,

                Status = (Ixledor.Dramevio.Lib.Placements.TimesheetAndExpenseStatus)item.Status,
                Notes = item.Notes,

                DocumentId = item.DocumentId,
                DocumentFileId = item.DocumentFileId,
                DocumentName = item.DocumentName,
                FileName = item.FileName,

                //Select Dto Properties
                TypeListItemId = item.TypeListItemId,
                StatusListItemId = item.StatusListItemId,
                TypeColour = item.TypeColour,
                TypeName = item.TypeName,
                StatusName = item.StatusName,
                Currency = item.Currency,
                PaymentSource = (Ixledor.Dramevio.Lib.Common.ExpensePaySource)item.PaymentSource,
            };

            // Map XML documents
            i.Documents = XmlDataHelper.MapXmlData<IDocument>(item.DocumentData);

            // Documents is filled from DocumentData after the initializer, while DocumentId,
            // DocumentFileId, DocumentName and FileName come from direct columns. The two sources
            // are assigned independently and never compared.
            return i;
        }
        #endregion

        #region CreateBusinessObjectFromDto
        /// <summary>
        /// Create a business object Expense
        /// </summary>
        /// <param name="item">Expense dto</param>
        /// <returns>Business Object</returns>
        public override IExpense CreateBusinessObjectFromDto(IExpenseDto item)
        {
            // The property set here matches CreateDataTransferObject exactly. A DTO converted in
            // and back out therefore keeps Value, TaxValue, CurrencyId, the dates, the list item
            // ids and PaymentSource unchanged. Currency, TypeName, StatusName and the other
            // display strings stay unset.
            IExpense i = new Expense()
            {
                //Inherited properties
                PlacementId = item.PlacementId,
                Value = item.Value,
                TaxValue = item.TaxValue,
                CurrencyId = item.CurrencyId,
                HasReceipt = item.HasReceipt,
                Description = item.Description,
                IncurredOnDate = item.IncurredOnDate,
                PaidOnDate = item.PaidOnDate,
                InvoicedDate = item.InvoicedDate,

                TypeListItemId = item.TypeListItemId,
                StatusListItemId = item.StatusListItemId,
                PaymentSource = (Ixledor.Dramevio.Lib.Common.ExpensePaySource)item.PaymentSource,

                Notes = item.Notes,
            };

            // Value and TaxValue are copied as given; this adaptor computes no totals or tax.
            return i;
        }
        #endregion

        #region CreateDataTransferObject

        /// <summary>
        /// Create a data transfer object from an instance of the business object
        /// </summary>
        /// <param name="item">The business object</param>
        /// <returns>Expense dto</returns>
        public override IExpenseDto CreateDataTransferObject(IExpense item)
        {
            // PaymentSource goes from ExpensePaySource to byte, so a source read in as 1 leaves as
            // 1. Documents, Status and all joined display fields are not copied onto the DTO.
            IExpenseDto dto = new ExpenseDto()
            {
                //Class properties
                PlacementId = item.PlacementId,
                Value = item.Value,
                TaxValue = item.TaxValue,
                CurrencyId = item.CurrencyId,
                HasReceipt = item.HasReceipt,
                Description = item.Description,
                IncurredOnDate = item.IncurredOnDate,
                PaidOnDate = item.PaidOnDate,
                InvoicedDate = item.InvoicedDate,

                TypeListItemId = item.TypeListItemId,
                StatusListItemId = item.StatusListItemId,
                PaymentSource = (byte)item.PaymentSource,

                Notes = item.Notes,
            };

            return dto;
        }
        #endregion
    }
    #endregion
}
