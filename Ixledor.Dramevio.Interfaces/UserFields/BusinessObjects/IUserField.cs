using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserField : ICommonBusinessObject
    {
        DramevioDataType DataType { get; set; }
            bool IsMergeField { get; set; }
        string MergeFieldName { get; set; }
        string MinimumRange { get; set; }
        string MaximumRange { get; set; }
        string BooleanTrueText { get; set; }
        string BooleanFalseText { get; set; }
        string DefaultValue { get; set; }
        DramevioTableId? AssociatedTableId { get; set; }
        string Name { get; set; }
        string InputControl { get; set; }
        string Description { get; set; }
        /// <summary>
        /// All four permission flags default to true, so a new field grants everything until
        /// restricted.
        /// </summary>
        bool CanView { get; set; }
        int? PermissionGroupId { get; set; }
        bool IsListValue { get; set; }
        bool IsPublished { get; set; }
        string MergeFieldFormat { get; set; }
        string TableIdListAsString { get; }
        bool UpdateAssociatedPermissionGroups { get; set; }
        bool CanRemove { get; set; }
}
}
