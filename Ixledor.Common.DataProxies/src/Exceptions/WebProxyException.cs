using System;

namespace Ixledor.Common.DataProxies.Exceptions
{
  public class WebProxyException : Exception
  {
    /// <param name="status">Error status. </param>
    /// <param name="message">Message describing the error.</param>
    /// <param name="innerException">Inner exception.</param>
    public WebProxyException(WebProxyExceptionStatus status, string message, Exception innerException)
    : base(message, innerException)
    {
      // The inner exception is passed through to the base class unchanged and may be null.
      this.Status = status;
    }

    /// <summary>
    /// Gets the status code of the exception.
    /// </summary>
    public WebProxyExceptionStatus Status { get; }
  }
}
