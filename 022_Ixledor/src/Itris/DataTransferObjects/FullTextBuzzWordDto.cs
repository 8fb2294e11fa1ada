using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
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
