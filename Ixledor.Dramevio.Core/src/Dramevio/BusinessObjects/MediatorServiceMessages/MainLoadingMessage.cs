/*
 * Wraps one text message for mediator delivery; only the constructor sets it.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
  public class MainLoadingMessage : BaseMediatorMessage
  {
    public MainLoadingMessage(string message)
    {
      Message = message;
    }
    public string Message { get; private set; }
  }
}
