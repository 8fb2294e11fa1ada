namespace Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic
{
    public interface ILicenseManager
    {
            bool GetLicensesFromFile(string fileName);
        /// <summary>
        /// Licence retrieval does not go through the connected-state check used by the other API
        /// requests, so it does not need Connect first.
        /// </summary>
        bool GetLicensesFromIxledorApi();
        void UpdateCustomerHostingEnvironmentType();
}
        bool GetLicensesFromFile(string fileName);
        void UpdateCustomerHostingEnvironmentType();
    }
}
