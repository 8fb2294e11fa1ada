/*
 * Describes an education qualification by its name alone, beyond the fields shared from the common
 * base object.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EducationQualificationDto : CommonDataTransferObject, IEducationQualificationDto
    {
        #region Public Properties

        public string Name { get; set; }

        #endregion
    }
}
