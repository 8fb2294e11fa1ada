/*
 * Mediator message whose type is given at construction but can still be changed; the main view
 * rectangle, window and modal objects, pop-up flag and text are optional payload.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using System.Windows;

namespace Ixledor.Dramevio.Mediator
{
  public class ApplicationMediatorMessage : BaseMediatorMessage
  {
    public ApplicationMediatorMessage(ApplicationMediatorMessageType messageType)
    {
      MessageType = messageType;
    }

    public ApplicationMediatorMessageType MessageType { get; set; }

    public Rect MainViewRect { get; set; }

    public object WindowObject { get; set; }

    public object ModalObject { get; set; }

    public bool IsPopUpsMinimised { get; set; }

    public string MessageText { get; set; }
  }
}
