namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// The FlipFace controls which of the two Panels is in view
    /// </summary>
    public enum FlipFace
    {
        /// <summary>
        /// There is no zero member, so default(FlipFace) is neither Front nor Back.
        /// </summary>
        Front = 1,
        Back = 2,
    }
}
