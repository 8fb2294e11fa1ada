using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Uses BaseAdaptor with only a business object and a select form, so there is no transfer form
    /// to convert.
    /// </summary>
    public class ApplicantCvPathDetailAdaptor : BaseAdaptor<IApplicantCvPathDetail, IApplicantCvPathDetailSelectDto>
    {
        /// <summary>
        /// A null row gives null; the fields shared by all business objects are copied by the base
        /// adaptor.
        /// </summary>
        public override IApplicantCvPathDetail CreateBusinessObject(IApplicantCvPathDetailSelectDto item)
        {
            if (item == null)
            {
                return null;
            }

            return new ApplicantCvPathDetail()
            {
                OriginalPath = item.OriginalPath
            };
        }
    }
}
