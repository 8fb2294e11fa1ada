using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Mediator
{
  public class ItrisCommonUpdateMessage : BaseMediatorMessage
  {
    public ItrisFeature Feature { get; set; }

    public int RecordId { get; set; }

    public ItrisTableId TableId { get; set; }

    /// <summary>
    /// Nullable, so a missing value stays distinct from zero.
    /// </summary>
    public decimal? Value { get; set; }
  }
}
