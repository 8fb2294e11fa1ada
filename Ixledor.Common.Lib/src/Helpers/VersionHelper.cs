namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Version text helpers.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// The version without the branch tag that follows its first '-': "5.2.1-feature" gives
        /// "5.2.1". Null stays null.
        /// </summary>
        public static string StripBranchTag(string version)
        {
            var index = version?.IndexOf('-') ?? -1;
            return index < 0 ? version : version.Substring(0, index);
        }
    }
}
