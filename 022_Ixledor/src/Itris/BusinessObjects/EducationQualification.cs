using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Business object for database table EducationQualification.
    /// </summary>
    public class EducationQualification : CommonBusinessObject, IEducationQualification
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }
}
