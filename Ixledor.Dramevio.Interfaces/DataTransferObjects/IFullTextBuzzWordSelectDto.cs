using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IFullTextBuzzWordSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string BuzzWord { get; set; }
        /// <inheritdoc />
        string SearchText { get; set; }
        /// <inheritdoc />
        DateTime? SearchDataLastUpdateDateTime { get; set; }
}
}
