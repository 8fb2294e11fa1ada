/*
 * Holds the trading company, VAT and employment-type details for a placement, and joins address
 * and postcode into one display string.
 */
using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PlacementTradeDetails : IPlacementTradeDetails
    {
        public int PlacementId { get; set; }
        public int? TradingCompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string RegistrationNumber { get; set; }
        public bool IsVatRegistered { get; set; }
        public string VatRegistrationNumber { get; set; }
        public string EmploymentTypeName { get; set; }
        public int? EmploymentTypeRecordId { get; set; }
        public int? EmploymentTypeTableId { get; set; }

        public string FullAddress
        {
            get
            {
                // The null-conditional trim keeps a null address null instead of throwing.
                string address = this.Address?.Trim();
                if (!string.IsNullOrEmpty(PostCode))
                {
                    // The postcode goes on its own line after a CRLF. With a null address the
                    // result starts with the line break, which the final Trim removes; e.g. null
                    // plus " AB1 2CD" yields "AB1 2CD".
                    address = address + "\r\n" + PostCode.Trim();
                }
                // Returns null only when Address is null and PostCode is null or empty.
                return address?.Trim();
            }
        }
    }
}
