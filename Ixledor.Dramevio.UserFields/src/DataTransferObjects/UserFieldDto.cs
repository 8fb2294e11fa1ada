/*
 * Carries one user field's definition between layers: its naming and merge-field settings, its
 * stored data type, its input, range and default settings, the display texts for Yes/No values,
 * the tables it applies to, and the default permission flags for its values.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldDto : CommonDataTransferObject, IUserFieldDto
    {
        public string Name { get; set; }
        public string MergeFieldName { get; set; }
        /// <summary>
        /// Holds a DramevioDataType value as a byte.
        /// </summary>
        public byte DataType { get; set; }
        public string InputControl { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Both range bounds are plain strings, and nothing in this class parses, checks or
        /// compares them.
        /// </summary>
        public string MinimumRange { get; set; }
        public string MaximumRange { get; set; }

        public string BooleanTrueText { get; set; }
        public string BooleanFalseText { get; set; }

        public string DefaultValue { get; set; }
        public bool IsListValue { get; set; }
        public int? AssociatedTableId { get; set; }
        public bool IsMergeField { get; set; }
        public bool IsPublished { get; set; }
        public string MergeFieldFormat { get; set; }

        /// <summary>
        /// The six permission flags start true, so a new instance allows every operation until a
        /// caller clears a flag; UserFieldValueSelectDto's flags of the same names start false
        /// instead.
        /// </summary>
        public bool CanView { get; set; } = true;
        public bool CanAssign { get; set; } = true;
        public bool CanModify { get; set; } = true;
        public bool CanRemove { get; set; } = true;
        public bool CanViewAttachment { get; set; } = true;
        public bool CanModifyAttachment { get; set; } = true;
        public string TableIdList { get; set; }
        public int? PermissionGroupId { get; set; }
        public bool UpdateAssociatedPermissionGroups { get; set; }
    }
}
