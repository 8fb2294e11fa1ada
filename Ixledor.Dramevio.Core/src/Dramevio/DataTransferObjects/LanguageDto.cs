using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="ILanguageDto" />
    public class LanguageDto : CommonDataTransferObject, ILanguageDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public byte LanguageType { get; set; }

        /// <inheritdoc />
        public string Code { get; set; }

        /// <inheritdoc />
        public bool IsEnabled { get; set; }

        #endregion
    }
}
