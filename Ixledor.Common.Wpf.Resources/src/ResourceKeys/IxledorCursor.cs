/*
 * String keys for four custom cursors, each the text "IxledorCursor." followed by its member name.
 */
namespace Ixledor.Common.Wpf.Resources.ResourceKeys {
	public static class IxledorCursor {
		public const string CursorHandDrag = "IxledorCursor.CursorHandDrag";
		public const string CursorHandDragging = "IxledorCursor.CursorHandDragging";
		public const string CursorZoomIn = "IxledorCursor.CursorZoomIn";
		public const string CursorZoomOut = "IxledorCursor.CursorZoomOut";
	}
}
