namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    /// <summary>
    /// Each name gives the direction of travel, so Left starts at a positive x offset and ends at
    /// zero or below.
    /// </summary>
    public enum AnimationDirection
    {
        /// <summary>Move from right to left (x from positive to zero or negative value)</summary>
        Left = 0,

        /// <summary>Move from left to right (x from negative to zero or positive value)</summary>
        Right = 1,

        /// <summary>Move from bottom to top (y from positive to zero or negative value)</summary>
        Top = 2,

        /// <summary> Move from top to bottom (y from negative to zero or positive value)</summary>
        Bottom = 3
    }
}
