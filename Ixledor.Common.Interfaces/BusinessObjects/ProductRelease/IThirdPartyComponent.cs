namespace Ixledor.Common.Interfaces.BusinessObjects.ProductRelease
{
    /// <summary>
    /// A third-party component kind listed in the third-party index.
    /// </summary>
    public interface IThirdPartyComponent
    {
    }
}
