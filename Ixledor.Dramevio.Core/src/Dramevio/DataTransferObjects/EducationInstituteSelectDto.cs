/*
 * Adds the institution type's name and its integer colour to the institute record for display.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EducationInstituteSelectDto : EducationInstituteDto, IEducationInstituteSelectDto
    {
        #region Public Properties

        public string InstitutionTypeName { get; set; }
        public int InstitutionTypeColour { get; set; }

        #endregion
    }
}
