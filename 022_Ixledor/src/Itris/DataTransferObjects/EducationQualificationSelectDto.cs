using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of a qualification; it adds nothing to the base.
    /// </summary>
    public class EducationQualificationSelectDto : EducationQualificationDto, IEducationQualificationSelectDto {}
   
}
