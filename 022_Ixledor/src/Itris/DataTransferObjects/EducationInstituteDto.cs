using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// School or other institute; type and address are optional.
    /// </summary>
    public class EducationInstituteDto : CommonDataTransferObject, IEducationInstituteDto
    {
        #region Public Properties

        public string Name { get; set; }
        public int? InstitutionTypeListItemId { get; set; }
        public int? AddressId { get; set; }

        #endregion
    }
}
