using Ixledor.Common.Lib.Infrastructure.Mediator;
using Xunit;

namespace Ixledor.Tests.Mediator
{
    public class MediatorTests
    {
        public class Receiver
        {
            public int Received { get; private set; }

            public void OnProgress(object sender, ProgressMessage message)
            {
                Received++;
                message.Handled = true;
            }
        }

        public class OneOffReceiver
        {
            private readonly MediatorMessageService _mediator;

            public OneOffReceiver(MediatorMessageService mediator) => _mediator = mediator;

            public int Received { get; private set; }

            public void OnProgress(object sender, ProgressMessage message)
            {
                Received++;
                message.Handled = true;
                _mediator.Unregister<ProgressMessage>(this, OnProgress);
            }
        }

        [Fact]
        public void MessageReachesRegisteredReceiverOnly()
        {
            var mediator = new MediatorMessageService();
            var registered = new Receiver();
            var unregistered = new Receiver();
            mediator.Register<ProgressMessage>(registered, registered.OnProgress);
            mediator.Register<ProgressMessage>(registered, registered.OnProgress);

            Assert.True(mediator.Send(this, new ProgressMessage(1)));
            Assert.Equal(1, registered.Received);
            Assert.Equal(0, unregistered.Received);

            mediator.Unregister<ProgressMessage>(registered, registered.OnProgress);
            Assert.False(mediator.Send(this, new ProgressMessage(2)));
            Assert.Equal(1, registered.Received);
        }

        [Fact]
        public void ReceiverThatUnregistersWhileHandlingSendAllGetsOneMessage()
        {
            var mediator = new MediatorMessageService();
            var receiver = new OneOffReceiver(mediator);
            mediator.Register<ProgressMessage>(receiver, receiver.OnProgress);

            Assert.True(mediator.SendAll(this, new ProgressMessage(1)));
            Assert.True(mediator.SendAll(this, new ProgressMessage(2)));
            Assert.Equal(1, receiver.Received);
        }
    }
}
