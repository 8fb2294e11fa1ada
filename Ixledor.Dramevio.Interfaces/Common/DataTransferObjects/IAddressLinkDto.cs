using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAddressLinkDto : ICommonDataTransferObject
    {
            int AddressId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        /// <summary>
        /// IsPrimary and IsInvoicing are held per link, so one address can be primary for one
        /// record and not for another.
        /// </summary>
        bool IsPrimary { get; set; }
        bool IsInvoicing { get; set; }
}
}
