using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string MergeFieldName { get; set; }
        /// <summary>
        /// Holds a DramevioDataType value as a byte.
        /// </summary>
        byte DataType { get; set; }
        int? PermissionGroupId { get; set; }
        string InputControl { get; set; }
        string Description { get; set; }
        string MinimumRange { get; set; }
        string MaximumRange { get; set; }
        string BooleanTrueText { get; set; }
        string BooleanFalseText { get; set; }
        string DefaultValue { get; set; }
        bool IsListValue { get; set; }
        int? AssociatedTableId { get; set; }
        bool IsMergeField { get; set; }
        bool IsPublished { get; set; }
        string MergeFieldFormat { get; set; }
        int RecordCount { get; set; }
        int RowNumber { get; set; }
        int AssignedCount { get; set; }
        int? UserFieldComplianceOptionsId { get; set; }
        /// <summary>
        /// Holds packed data kept as a string.
        /// </summary>
        string RecordTableAssociationData { get; set; }
        string ListValueData { get; set; }
}
}
