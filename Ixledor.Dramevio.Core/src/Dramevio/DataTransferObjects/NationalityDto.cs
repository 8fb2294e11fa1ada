using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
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
