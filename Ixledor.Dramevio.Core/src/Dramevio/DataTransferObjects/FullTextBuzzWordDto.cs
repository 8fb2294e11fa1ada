using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IFullTextBuzzWordDto" />
    public class FullTextBuzzWordDto : CommonDataTransferObject, IFullTextBuzzWordDto
    {
        #region Properties

        /// <inheritdoc />
        public string BuzzWord { get; set; }

        /// <inheritdoc />
        public string SearchText { get; set; }

        /// <inheritdoc />
        public DateTime? SearchDataLastUpdateDateTime { get; set; }

        #endregion
    }
}
