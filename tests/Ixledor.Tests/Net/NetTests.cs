using System.Net;
using System.Net.Http;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.Net;
using Xunit;

namespace Ixledor.Tests.Net
{
    public class NetTests
    {
        [Fact]
        public void FailedWebApiResponseCarriesTheServerErrorMessage()
        {
            new HttpResponseMessage(HttpStatusCode.OK).HandleWebApiResponseException();

            var badRequest = new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent("{\"Error\":{\"Message\":\"Licence has expired\"}}") };
            var exception = Assert.Throws<WebApiResponseException>(() => badRequest.HandleWebApiResponseException());
            Assert.Equal("Licence has expired", exception.Data[HttpStatusCode.BadRequest]);

            var serverError = new HttpResponseMessage(HttpStatusCode.InternalServerError) { Content = new StringContent("<html>gateway</html>") };
            exception = Assert.Throws<WebApiResponseException>(() => serverError.HandleWebApiResponseException());
            Assert.StartsWith("request failed. No additional information", (string)exception.Data[HttpStatusCode.InternalServerError]);

            exception = Assert.Throws<WebApiResponseException>(() => new HttpResponseMessage(HttpStatusCode.NotFound).HandleWebApiResponseException());
            Assert.Equal("requested resource not found", exception.Data[HttpStatusCode.NotFound]);
        }
    }
}
