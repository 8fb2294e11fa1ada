using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

using Ixledor.Common.Lib.Exceptions;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// A CV carries only the fields every business object has, so each conversion creates the
    /// object and copies the identity and audit fields.
    /// </summary>
    public class ApplicantCvAdaptor : CommonWorkspaceAdaptor<IApplicantCv, IApplicantCvSelectDto, IApplicantCvDto>
    {
        public override IApplicantCv CreateBusinessObject(IApplicantCvSelectDto item)
        {
            // The fields shared by all business objects are copied by the base adaptor.
            return item == null ? null : new ApplicantCv();
        }

        public override IApplicantCv CreateBusinessObjectFromDto(IApplicantCvDto item)
        {
            if (item == null)
            {
                return null;
            }

            return new ApplicantCv()
            {
                Id = item.Id,
                CreatedUserId = item.CreatedUserId,
                CreatedDateTime = item.CreatedDateTime,
                ModifiedUserId = item.ModifiedUserId,
                ModifiedDateTime = item.ModifiedDateTime
            };
        }

        public override IApplicantCvDto CreateDataTransferObject(IApplicantCv item)
        {
            // The fields shared by all business objects are copied by the base adaptor.
            return item == null ? null : new ApplicantCvDto();
        }
    }
}
