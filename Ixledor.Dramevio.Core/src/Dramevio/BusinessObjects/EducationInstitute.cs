using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Business object for database table EducationInstitute.
    /// </summary>
    public class EducationInstitute : CommonBusinessObject, IEducationInstitute
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Institution Type List Item Id
        /// </summary>
        public int? InstitutionTypeListItemId { get; set; }

        /// <summary>
        /// Address Id
        /// </summary>
        public int? AddressId { get; set; }

        /// <summary>
        /// Institution Type Name
        /// </summary>
        public string InstitutionTypeName { get; set; }

        /// <summary>
        /// Institution Type Colour.
        /// </summary>
        public int InstitutionTypeColour { get; set; }
    }
}
