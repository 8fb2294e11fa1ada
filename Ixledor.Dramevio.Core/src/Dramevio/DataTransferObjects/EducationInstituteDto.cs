/*
 * Describes an education institute by name, with an optional institution type list item id and an
 * optional address id.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EducationInstituteDto : CommonDataTransferObject, IEducationInstituteDto
    {
        #region Public Properties

        public string Name { get; set; }
        public int? InstitutionTypeListItemId { get; set; }
        public int? AddressId { get; set; }

        #endregion
    }
}
