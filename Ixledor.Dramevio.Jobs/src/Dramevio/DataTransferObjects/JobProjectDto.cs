/*
 * Describes a job project by owning company id, name and description. CompanyId reads 0 when
 * unset.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobProjectDto: CommonDataTransferObject, IJobProjectDto
    {
        #region IJobProjectDTO Members

        public int CompanyId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
