namespace Ixledor.Dramevio.Lib.Common
{
    public enum FeatureProductLevel
    {
        /// <summary>
        /// Values are explicit: Standard 0, Business 1, Enterprise 2.
        /// </summary>
        Standard = 0,
        Business = 1,
        Enterprise = 2
    }
}
