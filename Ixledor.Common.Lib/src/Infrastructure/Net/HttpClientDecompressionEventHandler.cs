namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// Represents the method that will handle an event when http client decompression stream.
    /// </summary>
    /// <param name="compressed">The compressed amount of bytes.</param>
    /// <param name="decompressed">The decompressed amount of bytes.</param>
    public delegate void HttpClientDecompressionEventHandler(long compressed, long decompressed);
}
