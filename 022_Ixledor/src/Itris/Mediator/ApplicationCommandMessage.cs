using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Mediator
{
  /// <summary>
  /// Command is fixed when the message is created. The sub-command and the target area and record
  /// table/id pairs are set afterwards by the sender.
  /// </summary>
  public class ApplicationCommandMessage : BaseMediatorMessage
  {
    public ApplicationCommandMessage(ItrisApplicationCommand command)
    {
      Command = command;
    }

    public ItrisApplicationCommand Command { get; }

    public ItrisApplicationCommand SubCommand { get; set; }

    public ItrisTableId TargetAreaTableId { get; set; }

    public int TargetAreaRecordId { get; set; }

    public ItrisTableId TargetRecordTableId { get; set; }

    public int TargetRecordId { get; set; }

    public object AdditionalData { get; set; }
  }
}
