using System;

namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IPlacementTradeDetails
    {
            int? TradingCompanyId { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// Address and post code joined on a new line and trimmed. With a null Address and post
        /// code "AB1 2CD" the result is just "AB1 2CD". Both null gives null.
        /// </summary>
        string FullAddress { get; }
        string RegistrationNumber { get; set; }
        bool IsVatRegistered { get; set; }
        string VatRegistrationNumber { get; set; }
        string EmploymentTypeName { get; set; }
}
}
