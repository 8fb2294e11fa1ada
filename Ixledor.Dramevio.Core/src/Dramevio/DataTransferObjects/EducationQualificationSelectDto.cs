/*
 * Adds no members; exposes the qualification through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EducationQualificationSelectDto : EducationQualificationDto, IEducationQualificationSelectDto {}
   
}
