using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPlacementFeeSelectDto : ICommonDataTransferObject
    {
            int BusinessTermsId { get; set; }
        string Name { get; set; }
        byte FinancialScale { get; set; }
        decimal Value { get; set; }
        bool IsPermanent { get; set; }
        bool IsTemporary { get; set; }
        int CurrencyId { get; set; }
        byte FeeType { get; set; }
        /// <summary>
        /// Nullable; null means no scale limit is stored.
        /// </summary>
        decimal? ScaleValueLimit { get; set; }
}
}
