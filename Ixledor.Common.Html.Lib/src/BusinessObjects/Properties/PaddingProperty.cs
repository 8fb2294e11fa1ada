/*
 * Produces one padding declaration in pixels. The direction picks either a side-specific name or
 * the shorthand, and the size is formatted only when Html is read.
 */
using System.Globalization;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class PaddingProperty : BaseHtmlProperty
    {
        private readonly double _size;

        public PaddingProperty(double size, PaddingDirection direction)
        {
            _size = size;
            UsePixelSuffix = true;
            // All, and any value without a case, fall to the shorthand "padding", which applies
            // the one size to every side.
            switch (direction)
            {
                case PaddingDirection.Left:
                    Name = "padding-left";
                    break;
                case PaddingDirection.Top:
                    Name = "padding-top";
                    break;
                case PaddingDirection.Right:
                    Name = "padding-right";
                    break;
                case PaddingDirection.Bottom:
                    Name = "padding-bottom";
                    break;
                default:
                    Name = "padding";
                    break;
            }
        }

        /// <summary>
        /// Rounded to one decimal with the invariant culture, e.g. 2.25 gives "2.2" or "2.3"
        /// depending on midpoint rounding.
        /// </summary>
        protected override string GetValue()
        {
            // Trailing zeros are dropped, so a size of 3 with Top renders "padding-top: 3px;".
            return _size.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Selects the side the padding applies to; All picks the shorthand.
    /// </summary>
    public enum PaddingDirection
    {
        Left,
        Top,
        Right,
        Bottom,
        All
    }
}
