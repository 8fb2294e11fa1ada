namespace Ixledor.Dramevio.Lib.ProductReleaseManagement
{
    /// <summary>
    /// Values representing types of ITris database packages.
    /// </summary>
    public enum DatabasePackageType : byte
    {
        /// <summary>
        /// Backed by a byte; zero is Undefined and 1 to 3 sort packages by kind.
        /// </summary>
        Undefined = 0,
        Core = 1,
        Integration = 2,
        Bespoke = 3,
    }
}
