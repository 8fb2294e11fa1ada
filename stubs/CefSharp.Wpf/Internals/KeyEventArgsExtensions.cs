// Stand-in for CefSharp.Wpf's key helpers (Chromium is not served here): the modifier keys of a WPF
// key event as Chromium's event flags.
using System.Windows.Input;

namespace CefSharp.Wpf.Internals
{
    public static class KeyEventArgsExtensions
    {
        public static CefEventFlags GetModifiers(this KeyEventArgs e)
        {
            var modifiers = CefEventFlags.None;

            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Shift))
                modifiers |= CefEventFlags.ShiftDown;
            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control))
                modifiers |= CefEventFlags.ControlDown;
            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Alt))
                modifiers |= CefEventFlags.AltDown;

            return modifiers;
        }
    }
}
