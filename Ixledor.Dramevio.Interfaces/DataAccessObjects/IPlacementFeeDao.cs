using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IPlacementFeeDao : IBaseDataAccessObject<IPlacementFeeDto>
    {
            /// <summary>
        /// Select row from PlacementFee selecting specific PlacementFee primary key (optionally place other filters).
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <returns>A PlacementFeeSelectDto containing selected row</returns>
        IPlacementFeeSelectDto SelectFirst(int id);
        /// <summary>
        /// Select rows from PlacementFee selecting specific PlacementFee primary key (optionally place other filters).
        /// </summary>
        /// <param name="businessTermsId">Unique system business terms id</param>
        /// <param name="companyId">Unique system company id</param>
        /// <returns>A collection of PlacementFeeSelectDto containing selected rows</returns>
        ICollection<IPlacementFeeSelectDto> Select(int businessTermsId, int? companyId);
}
}
