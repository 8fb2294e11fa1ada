/*
 * Holds one placement fee under a business terms key: a name, a byte scale code, a decimal value,
 * flags for permanent and temporary placements, a byte fee type and an optional scale limit.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class PlacementFeeDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IPlacementFeeDto
    {
        public int BusinessTermsId { get; set; }

        public string Name { get; set; }

        public byte FinancialScale { get; set; }

        public decimal Value { get; set; }

        public bool IsPermanent { get; set; }

        public bool IsTemporary { get; set; }

        public byte FeeType { get; set; }

        public decimal? ScaleValueLimit { get; set; }
    }
}
