using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsApplicant : IBasePropertyChangedObject, IBaseMandatoryFields, IBaseMandatoryFieldPerson
    {
            bool IsWorkArrangementRequired { get; set; }
        /// <summary>
        /// Every setter in this class follows the same pattern: compare, store, then notify. The
        /// notification is raised after the field is written, so listeners read the new value.
        /// </summary>
        bool IsBirthDateRequired { get; set; }
        int? QuickNoteMinimumLength { get; set; }
        bool IsCvRequired { get; set; }
        bool IsWorkCapacityRequired { get; set; }
        /// <summary>
        /// The explicit names are the serialized keys and must stay stable for data already saved;
        /// the property itself may be renamed freely.
        /// </summary>
        bool IsWorkTypeRequired { get; set; }
        bool IsDesiredPayRequired { get; set; }
        bool IsSectorRequired { get; set; }
        bool IsLocationRequired { get; set; }
        bool IsIndustryRequired { get; set; }
        bool IsEmploymentRequired { get; set; }
}
}
