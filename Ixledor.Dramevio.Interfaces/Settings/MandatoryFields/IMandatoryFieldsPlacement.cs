using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsPlacement : IBasePropertyChangedObject, IJobPlacementSharedMandatoryFields
    {
            bool IsDepartmentRequired { get; set; }
        /// <summary>
        /// Null means no minimum; the setter applies no range check, so callers must keep values
        /// meaningful.
        /// </summary>
        int? RoleDescriptionMinimumLength { get; set; }
        bool IsInvoiceAddressRequired { get; set; }
}
}
