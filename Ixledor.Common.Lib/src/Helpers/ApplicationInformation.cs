namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// The maker of the products, as the applications' messages name it.
    /// </summary>
    public static class ApplicationInformation
    {
        public const string CompanyProductsOwnerName = "Ixledor Systems";
    }
}
