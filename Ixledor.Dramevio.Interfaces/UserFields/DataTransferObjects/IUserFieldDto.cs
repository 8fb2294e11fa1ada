using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string MergeFieldName { get; set; }
        /// <summary>
        /// Holds a DramevioDataType value as a byte.
        /// </summary>
        byte DataType { get; set; }
        string InputControl { get; set; }
        string Description { get; set; }
        int? PermissionGroupId { get; set; }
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
        /// <summary>
        /// A list of table ids packed into one string.
        /// </summary>
        string TableIdList { get; set; }
        bool UpdateAssociatedPermissionGroups { get; set; }
}
}
