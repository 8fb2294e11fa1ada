/*
 * Mediator message that pairs a dialog object with a SemiModalAction and, optionally, the object
 * that sent it. All three values are set only in the constructors.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages {
    public class SemiModalDialogMediatorMessage : BaseMediatorMessage {
        public SemiModalDialogMediatorMessage(Object sender, Object semiModalObject, SemiModalAction action) {
            Sender = sender;
            SemiModalObject = semiModalObject;
            Action = action;
        }

        /// <summary>
        /// This overload leaves Sender null, so receivers must handle a message with no sender.
        /// </summary>
        public SemiModalDialogMediatorMessage(Object semiModalObject, SemiModalAction action) {
            SemiModalObject = semiModalObject;
            Action = action;
        }

        public Object Sender {
            get; }

        public SemiModalAction Action {
            get; }

        public Object SemiModalObject {
            get; }
    }
}
