using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceItemSelectDto : IComplianceItemDto
    {
        string CustomFieldName { get; set; }
        byte? CustomFieldDataType { get; set; }
        bool RequiresVerification { get; set; }
        string BooleanCompliantValueName { get; set; }
        bool IsIndustry { get; set; }
        /// <summary>
        /// Link data is carried as raw XML text and is not parsed here.
        /// </summary>
        string LinkXmlData { get; set; }
    }
}
