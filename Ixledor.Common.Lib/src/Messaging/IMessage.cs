/*
 * Contract for a message record carrying a code, a message type, the source class and method, an
 * optional exception with its text, and the current and data source objects. The timestamp,
 * exception identifier, source class name and the friendly and technical texts are read-only to
 * callers.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using System;

namespace Ixledor.Common.Lib.Messaging
{
    public interface IMessage
    {
        MessageCode Code { get; set; }
        MessageType MessageType { get; set; }
        Type SourceClass { get; set; }
        string SourceClassName { get; }
        string MethodName { get; set; }
        IxledorException Exception { get; set; }
        string ExceptionMessage { get; set; }
        Guid IxledorExceptionGuid { get; }
        DateTime DateTime { get; }
        string FriendlyMessage { get; }
        string TechnicalMessage { get; }
        object CurrentObject { get; set; }
        object DataSource { get; set; }
    }
}
