using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsJob : IBasePropertyChangedObject, IJobPlacementSharedMandatoryFields
    {
            /// <summary>
        /// Null leaves the description length unchecked here; any value, including zero or
        /// negative, is stored as given.
        /// </summary>
        int? JobDescriptionMinimumLength { get; set; }
        /// <summary>
        /// Same equality guard as the other setters, so repeated assignment of false raises
        /// nothing.
        /// </summary>
        bool IsJobDescriptionAttachmentRequired { get; set; }
        /// <summary>
        /// How the job description fields are grouped for the requirement check; the choices come
        /// from MandatoryFieldEitherAllOption.
        /// </summary>
        MandatoryFieldEitherAllOption JobDescriptionGroupOption { get; set; }
        bool IsInvoiceAddressRequired { get; set; }
        /// <summary>
        /// Null means no minimum length is set, which is distinct from zero; the nullable
        /// comparison treats null as equal only to null.
        /// </summary>
        int? RecruitmentProcessMinimumLength { get; set; }
        /// <summary>
        /// Nullable like the other minimum lengths, so a missing value round-trips as null rather
        /// than zero.
        /// </summary>
        int? ReferenceMinimumLength { get; set; }
        bool IsFillChanceRequired { get; set; }
}
}
