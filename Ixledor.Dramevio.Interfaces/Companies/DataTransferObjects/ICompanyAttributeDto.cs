using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyAttributeDto : ICommonDataTransferObject
    {
        int CompanyId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        int? TypeListItemId { get; set; }
        string StartText { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit.
        /// </summary>
        byte AwrType { get; set; }
    }
}
