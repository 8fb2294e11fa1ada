namespace Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic
{
    public interface ILicenseManager
    {
        /// <summary>
        /// Licence retrieval does not go through the connected-state check used by the other API
        /// requests, so it does not need Connect first.
        /// </summary>
        bool GetLicensesFromIxledorApi();
        bool GetLicensesFromFile(string fileName);
        void UpdateCustomerHostingEnvironmentType();
    }
}
