/*
 * Holds a customer's status: a base download URL, a major version number, a support status, an
 * optional batch number, a free-text status message and the hosting environment type.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Enums.Customer;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class CustomerStatus : ICustomerStatus
    {
        public string BaseDownloadUrl { get; set; }

        public int MajorVersionNumber { get; set; }

        public CustomerSupportStatus SupportStatus { get; set; }

        public int? BatchNumber { get; set; }

        public string StatusMessage { get; set; }

        public HostingEnvironmentType HostingEnvironmentType { get; set; }
    }
}
