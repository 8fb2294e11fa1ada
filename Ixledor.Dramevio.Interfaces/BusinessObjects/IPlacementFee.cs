using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IPlacementFee : ICommonBusinessObject
    {
            PlacementFeeType FeeType { get; set; }
        decimal Value { get; set; }
        decimal? ScaleValueLimit { get; set; }
        int BusinessTermsId { get; set; }
        string Name { get; set; }
        FinancialScale FinancialScale { get; set; }
        bool IsPermanent { get; set; }
        bool IsTemporary { get; set; }
}
}
