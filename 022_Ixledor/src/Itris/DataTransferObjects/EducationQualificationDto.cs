using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// A qualification, known only by its name.
    /// </summary>
    public class EducationQualificationDto : CommonDataTransferObject, IEducationQualificationDto
    {
        #region Public Properties

        public string Name { get; set; }

        #endregion
    }
}
