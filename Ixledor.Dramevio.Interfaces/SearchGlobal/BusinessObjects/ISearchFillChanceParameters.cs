using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchFillChanceParameters
    {
            /// <summary>
        /// Chance is returned even when it is 0; callers should check SearchValueType to treat 0 as
        /// All.
        /// </summary>
        int? SearchChance { get; }
        /// <summary>
        /// Returns the actual search value type of the current fill chance.
        /// </summary>
        /// <remarks>
        /// Unlike other search parameters, the Value Type and the Chance actually have no relation and we
        /// are just displaying the value type. Because of this we cannot say chance requires the SearchValueType
        /// to be SpecifiedValue to calculate the miss 'None' option. We are removing the calculation and the
        /// HasAssigned/NoneAssigned properties as they provide no accurate data to the caller and simply return the
        /// stored Value Type.
        /// </remarks>
        SearchValueType SearchValueType { get; }
}
}
