using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ILanguageSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string Name { get; set; }
        /// <inheritdoc />
        byte LanguageType { get; set; }
        /// <inheritdoc />
        string Code { get; set; }
        /// <inheritdoc />
        bool IsEnabled { get; set; }
}
}
