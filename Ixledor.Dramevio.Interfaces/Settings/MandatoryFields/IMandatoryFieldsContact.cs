using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsContact : IBasePropertyChangedObject, IBaseMandatoryFieldPerson
    {
            bool IsDepartmentRequired { get; set; }
        int? QuickNoteMinimumLength { get; set; }
        bool IsRecruitsForRequired { get; set; }
}
}
