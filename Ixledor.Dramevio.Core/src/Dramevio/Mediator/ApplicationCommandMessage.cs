/*
 * Mediator message carrying an application command; only Command is fixed at construction, while
 * the sub-command, target table and record ids, and extra data stay settable by the sender
 * afterwards.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Mediator
{
  public class ApplicationCommandMessage : BaseMediatorMessage
  {
    public ApplicationCommandMessage(DramevioApplicationCommand command)
    {
      Command = command;
    }

    public DramevioApplicationCommand Command { get; }

    public DramevioApplicationCommand SubCommand { get; set; }

    public DramevioTableId TargetAreaTableId { get; set; }

    public int TargetAreaRecordId { get; set; }

    public DramevioTableId TargetRecordTableId { get; set; }

    public int TargetRecordId { get; set; }

    public object AdditionalData { get; set; }
  }
}
