/*
 * Maps education institutes between the select DTO, the IEducationInstitute business object and
 * the plain DTO. The name, the institution type list item id and the address id travel unchanged
 * on every path. The select path also fills the institution type's name and colour. The plain DTO
 * lacks these, so an institute built by CreateBusinessObjectFromDto has them unset.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class EducationInstituteAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IEducationInstitute, IEducationInstituteSelectDto, IEducationInstituteDto>
    {
        public override IEducationInstitute CreateBusinessObject(IEducationInstituteSelectDto item)
        {
            return new EducationInstitute
            {
                Name = item.Name,
                InstitutionTypeListItemId = item.InstitutionTypeListItemId,
                AddressId = item.AddressId,
                InstitutionTypeName = item.InstitutionTypeName,
                InstitutionTypeColour = item.InstitutionTypeColour
            };
        }

        public override IEducationInstitute CreateBusinessObjectFromDto(IEducationInstituteDto item)
        {
            return new EducationInstitute
            {
                Name = item.Name,
                InstitutionTypeListItemId = item.InstitutionTypeListItemId,
                AddressId = item.AddressId
            };
        }

        /// <summary>
        /// Only the name and the two ids go into the DTO, and the type name and colour are left
        /// behind.
        /// </summary>
        public override IEducationInstituteDto CreateDataTransferObject(IEducationInstitute item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.EducationInstituteDto
            {
                Name = item.Name,
                InstitutionTypeListItemId = item.InstitutionTypeListItemId,
                AddressId = item.AddressId
            };
        }
    }
}
