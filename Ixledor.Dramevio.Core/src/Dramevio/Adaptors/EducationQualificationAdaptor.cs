/*
 * Maps education qualifications between the select DTO, the IEducationQualification business
 * object and the plain DTO. Name is the only property copied on any of the three paths. It is
 * passed on without trimming or checks, so an empty or null name survives every conversion.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class EducationQualificationAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IEducationQualification, IEducationQualificationSelectDto, IEducationQualificationDto>
    {
        public override IEducationQualification CreateBusinessObject(IEducationQualificationSelectDto item)
        {
            return new EducationQualification
            {
                Name = item.Name
            };
        }

        public override IEducationQualification CreateBusinessObjectFromDto(IEducationQualificationDto item)
        {
            return new EducationQualification
            {
                Name = item.Name
            };
        }

        public override IEducationQualificationDto CreateDataTransferObject(IEducationQualification item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.EducationQualificationDto
            {
                Name = item.Name
            };
        }
    }
}
