/*
 * Mediator message carrying login progress text, which is read through Message and changed only
 * through AssignMessage.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class LoginProgressMediatorMessage : BaseMediatorMessage
    {
        private string _message;
        public string Message => _message;

        public void AssignMessage(string message)
        {
            _message = message;
        }
    }
}
