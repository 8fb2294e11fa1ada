using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic
{
    public interface IIxledorApiClientManager
    {
        ICustomerStatus CurrentCustomerStatus { get; }
        string GetLastConnectionErrorMessage { get; }
        bool IsConnected { get; }
        void Connect();
        /// <summary>
        /// Calls the API directly rather than through InvokeRequest. Exceptions therefore reach the
        /// caller unwrapped, and no connection is required.
        /// </summary>
        bool GetAndUpdateLicenseData();
        /// <summary>
        /// Checks if the customer support status is valid and if hosting type is different then updates it.
        /// </summary>
        void UpdateCustomerHostingEnvironmentType();
    }
}
