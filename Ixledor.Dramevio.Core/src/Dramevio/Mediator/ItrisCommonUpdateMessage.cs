/*
 * Mediator message naming a feature, table and record that changed, plus an optional decimal value
 * that stays null unless set.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Mediator
{
  public class DramevioCommonUpdateMessage : BaseMediatorMessage
  {
    public DramevioFeature Feature { get; set; }

    public int RecordId { get; set; }

    public DramevioTableId TableId { get; set; }

    public decimal? Value { get; set; }
  }
}
