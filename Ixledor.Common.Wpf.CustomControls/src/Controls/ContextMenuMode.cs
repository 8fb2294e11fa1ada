namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// None is 0, so an unset mode shows no menu.
    /// </summary>
    public enum ContextMenuMode
    {
        /// <summary>
        /// Don't display the context menu
        /// </summary>
        None,

        /// <summary>
        /// Mouse action of a right-button up
        /// </summary>
        RightButton,

        /// <summary>
        /// Mouse action of a left-button up
        /// </summary>
        LeftButton
    }
}
