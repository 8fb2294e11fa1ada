/*
 * Mediator message for a scheduled-calls operation. Its operation type is fixed at construction,
 * and it carries settable mode, active and pop-out flags, view-model and window references typed
 * as object, and window position and size.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages {
    public class ScheduledCallsOperationMediatorMessage : BaseMediatorMessage {
        public ScheduledCallsOperationMediatorMessage(ScheduledCallsOperationType operationType) {
            // Every new message starts in Activate mode, and senders change Mode afterwards if
            // they need another action.
            Mode = ScheduledCallsOperationAction.Activate;
            OperationType = operationType;
        }

        public ScheduledCallsOperationAction Mode {
            get;
            set;
        }

        /// <summary>
        /// The private setter means only the constructor sets this, so a message keeps its
        /// operation type for its whole life.
        /// </summary>
        public ScheduledCallsOperationType OperationType {
            get;
            private set;
        }

        public bool IsActive {
            get;
            set;
        }

        public object MainViewModel {
            get;
            set;
        }

        public bool IsPopOutOpen {
            get;
            set;
        }

        public object WindowObject {
            get;
            set;
        }

        public double WindowLeft {
            get;
            set;
        }

        public double WindowTop {
            get;
            set;
        }

        public double WindowHeight {
            get;
            set;
        }

        public double WindowWidth {
            get;
            set;
        }

        public object ManagementViewModel {
            get;
            set;
        }

        public bool MinimizeIfCoversMainView {
            get;
            set;
        }
    } 
}
