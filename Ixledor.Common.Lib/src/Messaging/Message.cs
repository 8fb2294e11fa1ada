/*
 * Holds one registered message: its code, severity, source type and method, an optional exception
 * and related objects. When an exception is attached, the derived read-only views take their
 * values from it; otherwise they fall back to locally stored values. TechnicalMessage combines all
 * of these into one multi-line text.
 */
using System;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;

namespace Ixledor.Common.Lib.Messaging
{
    public class Message : IMessage
    {
        // message state
        #region Properties region

        // proeprty dependent from exceptions
        public MessageCode Code { get; set; }

        // message type
        public MessageType MessageType { get; set; }

        // message source class
        public Type SourceClass { get; set; }

        // message source class name
        public string SourceClassName
        {
            get { return (SourceClass != null) ? SourceClass.Name : string.Empty; }
        }

        // message method name
        public string MethodName { get; set; }

        // message exception
        public IxledorException Exception { get; set; }

        // message exception message
        public string ExceptionMessage
        {
            // An attached exception's message takes precedence, so a value given to the setter is
            // only returned while Exception is null.
            get { return (Exception != null) ? Exception.Message : _exceptionMessage; }
            set { _exceptionMessage = value; }
        }
        private string _exceptionMessage = string.Empty;

        // message ixledor exception guid
        public Guid IxledorExceptionGuid
        {
            // Guid.Empty when no exception is attached.
            get { return (Exception != null) ? Exception.LogId : Guid.Empty; }
        }

        // datetime message
        public DateTime DateTime => (Exception != null) ? Exception.DateTime : _dateTime;
        /// <summary>
        /// Captured in local time when the object is built; DateTime only uses it while no
        /// exception is attached and otherwise reports the exception's own timestamp.
        /// </summary>
        private readonly DateTime _dateTime = DateTime.Now;

        // message friendly message
        public string FriendlyMessage
        {
            get
            {
                // Fixed text that doesn't depend on the code or the exception.
                return "An unhandled exception has occurred.";
            }
        }

        // message technical message
        public string TechnicalMessage
        {
            get
            {
                // Seven lines joined with Environment.NewLine: the code, then "DateTime: …",
                // "Message: …", "Unit: Foo,", "Method: Bar,", the severity and the support code,
                // which shows the empty Guid when no exception is attached.
                return
                    $"{Code}" + Environment.NewLine +
                    $"DateTime: {DateTime}" + Environment.NewLine +
                    $"Message: {ExceptionMessage}" + Environment.NewLine +
                    $"Unit: {SourceClassName}," + Environment.NewLine +
                    $"Method: {MethodName}," + Environment.NewLine +
                    $"Severity: {MessageType}" + Environment.NewLine +
                    $"Support code: {IxledorExceptionGuid}";
            }
        }

        // current object related to Exception
        public object CurrentObject { get; set; }

        // data source applied 
        public object DataSource { get; set; }

        #endregion Properties region
    }
}
