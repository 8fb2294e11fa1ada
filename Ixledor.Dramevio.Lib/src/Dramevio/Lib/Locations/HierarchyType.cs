namespace Ixledor.Dramevio.Lib.Locations
{
    /// <summary>
    /// Enumerator for hierarchy types.
    /// </summary>
    public enum HierarchyType : byte
    {
        /// <summary>
        /// Flat list.
        /// </summary>
        None = 0,

        /// <summary>
        /// Parents.
        /// </summary>
        Parents = 1,

        /// <summary>
        /// Children.
        /// </summary>
        Children = 2

    }
}
