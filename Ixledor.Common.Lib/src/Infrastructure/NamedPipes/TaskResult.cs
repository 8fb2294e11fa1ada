namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// The outcome of a pipe request: whether it succeeded, the response, or the error.
    /// </summary>
    public class TaskResult
    {
        public bool IsSuccess { get; set; }

        public string Response { get; set; }

        public string ErrorMessage { get; set; }
    }
}
