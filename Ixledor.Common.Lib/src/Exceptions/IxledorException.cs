using System;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Lib.Exceptions
{
    /// <summary>
    /// The product's own exception. Each one carries a LogId (the support code shown to the user),
    /// the time it was raised and an IxledorExceptionCode.
    /// </summary>
    [Serializable]
    public class IxledorException : Exception
    {
        public IxledorException(string message)
            : this(message, null)
        {
        }

        public IxledorException(string message, Exception innerException)
            : this(message, innerException, Guid.NewGuid())
        {
        }

        public IxledorException(Exception innerException)
            : this(innerException, Guid.NewGuid())
        {
        }

        public IxledorException(Exception innerException, Guid logId)
            : this(innerException?.Message, innerException, logId)
        {
        }

        public IxledorException(string message, Exception innerException, Guid logId, IxledorExceptionCode exceptionCode = IxledorExceptionCode.General)
            : base(message, innerException)
        {
            LogId = logId;
            ExceptionCode = exceptionCode;
        }

        public Guid LogId { get; }

        public DateTime DateTime { get; } = DateTime.Now;

        public IxledorExceptionCode ExceptionCode { get; }
    }
}
