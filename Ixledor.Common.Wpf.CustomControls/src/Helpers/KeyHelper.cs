/*
 * Decides whether a key press counts as plain typing: it is false while any Ctrl, Shift or Alt key
 * is held, for PageUp, Key.Next, the four arrow keys and Return, and for any key whose enum value
 * is below Space.
 */
using System.Windows.Input;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class KeyHelper
    {
        public static bool IsKeyRegularInput(Key key)
        {
            return !Keyboard.IsKeyDown(Key.LeftCtrl) &&
                   !Keyboard.IsKeyDown(Key.RightCtrl) &&
                   !Keyboard.IsKeyDown(Key.LeftShift) &&
                   !Keyboard.IsKeyDown(Key.RightShift) &&
                   !Keyboard.IsKeyDown(Key.LeftAlt) &&
                   !Keyboard.IsKeyDown(Key.RightAlt) &&
                   key != Key.PageUp &&
                   key != Key.Up &&
                   key != Key.Next &&
                   key != Key.Down &&
                   key != Key.Right &&
                   key != Key.Left &&
                   key != Key.Return &&
                   key >= Key.Space;
        }
    }
}
