namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// The error body a web API returns: { "Error": { "Message": "..." } }.
    /// </summary>
    public class WebApiHttpErrorResponse
    {
        public WebApiHttpError Error { get; set; }

        public class WebApiHttpError
        {
            public string Message { get; set; }
        }
    }
}
