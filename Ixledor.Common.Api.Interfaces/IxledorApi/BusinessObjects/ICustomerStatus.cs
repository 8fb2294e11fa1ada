using Ixledor.Common.Lib.Enums.Customer;

namespace Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects
{
    public interface ICustomerStatus
    {
        string BaseDownloadUrl { get; set; }

        int? BatchNumber { get; set; }

        HostingEnvironmentType HostingEnvironmentType { get; set; }

        int MajorVersionNumber { get; set; }

        string StatusMessage { get; set; }

        CustomerSupportStatus SupportStatus { get; set; }
    }
}
