using System;

namespace ColorBox
{
    /// <summary>
    /// Data of the InputValidationError event: the error that the typed input gave.
    /// </summary>
    internal class InputValidationErrorEventArgs : EventArgs
    {
        public InputValidationErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
