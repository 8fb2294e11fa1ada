/*
 * Passes compressed and decompressed byte counts on to any subscribers of DecompressionEvent; with
 * no subscriber, InvokeDecompressionEvent does nothing.
 */
namespace Ixledor.Common.Lib.Infrastructure.Net
{
    public class HttpClientMonitor
    {

        public event HttpClientDecompressionEventHandler DecompressionEvent;

        public void InvokeDecompressionEvent(long compressed, long decompressed)
        {
            DecompressionEvent?.Invoke(compressed, decompressed);
        }
    }
}
