using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="INationalityDto" />
    public class NationalityDto : CommonDataTransferObject, INationalityDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        #endregion
    }
}
