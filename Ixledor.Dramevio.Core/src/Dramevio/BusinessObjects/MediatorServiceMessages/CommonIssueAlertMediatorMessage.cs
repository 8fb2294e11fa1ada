/*
 * Carries one untyped view-model object through the mediator; receivers must cast it, and the
 * constructor accepts any object, including null.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    /// <summary>
    /// Mediator Message for issue alerts.
    /// </summary>
    public class CommonIssueAlertMediatorMessage : BaseMediatorMessage
    {
        public CommonIssueAlertMediatorMessage(object viewModel)
        {
            ViewModel = viewModel;
        }

        public object ViewModel { get; set; }
    }
}
