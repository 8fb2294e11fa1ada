using System;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    public class MessageReceivedEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
