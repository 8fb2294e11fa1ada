namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    /// <summary>
    /// Round is 0, the default. Inserting a member renumbers those after it.
    /// </summary>
    public enum BracketType
    {
        /// <summary>
        /// ()
        /// </summary>
        Round,

        /// <summary>
        /// []
        /// </summary>
        Square,

        /// <summary>
        /// {}
        /// </summary>
        Brace,

        /// <summary>
        /// &lt;&gt;
        /// </summary>
        Angular,
    }
}
