using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IEducationInstitute : ICommonBusinessObject
    {
            /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Institution Type List Item Id
        /// </summary>
        int? InstitutionTypeListItemId { get; set; }
        /// <summary>
        /// Address Id
        /// </summary>
        int? AddressId { get; set; }
}
}
