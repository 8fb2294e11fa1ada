using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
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
