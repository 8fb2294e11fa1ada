using System;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    public class ClientEventArgs : EventArgs
    {
        public string ClientId { get; set; }
    }
}
