using System;

namespace Ixledor.Common.DataProxies.Exceptions
{
  public class WebProxyAuthenticationException : Exception
  {
    /// <param name="status">Error status. </param>
    /// <param name="message">Message describing the error.</param>
    public WebProxyAuthenticationException(WebProxyAuthenticationExceptionStatus status, string message)
    : base(message)
    {
      // Status holds the error category, apart from the message.
      this.Status = status;
    }

    /// <summary>
    /// Gets the status code of the exception.
    /// </summary>
    public WebProxyAuthenticationExceptionStatus Status { get; }
  }
}
