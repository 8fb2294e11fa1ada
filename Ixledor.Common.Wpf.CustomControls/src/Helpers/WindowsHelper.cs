/*
 * Collects Windows shell and display helpers for WPF. It turns shell icon lookups into
 * ImageSources, resolves .lnk targets, saves a PNG of the main window, and maps a window to a
 * monitor through the WinForms Screen list, together with its display scaling factor. The methods
 * are static and mostly independent. GetScreenScalingFactor reads the window's DPI once, passes it
 * to GetScreen, and keeps its last result in _screenScalingFactor, so it writes a log entry only
 * when the factor changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Wpf.CustomControls.Extensions;
using IWshRuntimeLibrary;
using Size = System.Windows.Size;
using System.Windows.Interop;
using System.Runtime.CompilerServices;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class WindowsHelper
    {
        /// <summary>
        /// Holds the last factor from GetScreenScalingFactor. It starts at 0x0, so the first result
        /// other than that gets logged.
        /// </summary>
        private static Size _screenScalingFactor;

        #region Public Methods

        /// <summary>
        /// Because of UseFileAttributes, the icon is looked up from the path and the attribute
        /// value passed below, so the file need not exist. bSmall only adds SmallIcon to the flags.
        /// </summary>
        public static ImageSource GetFileIcon(string strPath, bool bSmall)
        {
            var csfi = new Interop.Shfileinfo(true);
            var iTotbytes = Marshal.SizeOf(csfi);
            Interop.Shgfi iFlags;

            if (bSmall)
                iFlags = Interop.Shgfi.Icon | Interop.Shgfi.SmallIcon | Interop.Shgfi.UseFileAttributes;
            else
                iFlags = Interop.Shgfi.Icon | Interop.Shgfi.UseFileAttributes;

            Interop.SHGetFileInfo(strPath, 256, out csfi, (uint)iTotbytes, iFlags);

            // Get the icon and convert to Imagesource... in this case we can use an ICON:
            var icon = csfi.hIcon;
            BitmapSource source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            // The handle is destroyed only after the BitmapSource has been built from it.
            Interop.DestroyIcon(icon);
            return source;
        }

        /// <summary>
        /// Returns the icon tied to an existing local file, or null for non-file URIs or when no
        /// icon handle comes back. A null path throws ArgumentException, and a missing file throws
        /// FileNotFoundException.
        /// </summary>
        public static ImageSource ExtractAssociatedIcon(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentException(string.Format("'{0}' is not valid for '{1}'", "null", "filePath"), "filePath");
            }

            // A relative path such as "docs\a.txt" fails Uri parsing, so the catch first makes it
            // absolute against the current directory.
            Uri uri;
            try
            {
                uri = new Uri(filePath);
            }
            catch (UriFormatException)
            {
                // If the file contained a ':' we will come here but still be ok.
                filePath = Path.GetFullPath(filePath);
                uri = new Uri(filePath);
            }

            if (uri.IsFile)
            {
                if (!System.IO.File.Exists(filePath))
                {
                    throw new FileNotFoundException(filePath);
                }
                else
                {
                    var iconHandle = Interop.ExtractAssociatedIcon(filePath, 0 /*no icon specific*/);
                    if (iconHandle != IntPtr.Zero)
                    {
                        return ToImageSource(iconHandle);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The handle is destroyed in finally, so it is released even if the conversion throws.
        /// </summary>
        private static ImageSource ToImageSource(IntPtr iconHandle)
        {
            try
            {
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(iconHandle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                Interop.DestroyIcon(iconHandle);
            }
        }

        /// <summary>
        /// Returns the shortcut's TargetPath. It returns null when there is no extension or when
        /// the extension does not contain "lnk" in any casing, so ".LNK" passes.
        /// </summary>
        public static String GetFilePathFromShortcut(String shortcutPath)
        {
            var extension = Path.GetExtension(shortcutPath);

            if (string.IsNullOrEmpty(extension) || extension.IndexOf("lnk", StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                return null;
            }

            // Use IWshRuntimeLibrary to extract target file path
            var shell = new WshShell();
            // CreateShortcut loads the existing shortcut at that path so that its TargetPath can
            // be read.
            var shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);

            return shortcut.TargetPath;
        }
        /// <summary>
        /// Renders the main window at its current RenderSize through a VisualBrush into a 96 dpi
        /// bitmap and writes it as PNG to destination.LocalPath, replacing any existing file. Any
        /// exception inside the try returns false.
        /// </summary>
        public static bool CaptureScreen(Uri destination)
        {
            UIElement element = Application.Current.MainWindow;

            try
            {
                var height = element.RenderSize.Height;
                var width = element.RenderSize.Width;

                // The int casts truncate the size: a RenderSize of 800.6x600.4 gives an 800x600
                // bitmap.
                var renderBmp = new RenderTargetBitmap((int)width, (int)height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                var visual = new VisualBrush(element);
                var drawingVisual = new DrawingVisual();
                using (var drawingContext = drawingVisual.RenderOpen())
                    drawingContext.DrawRectangle(visual, null, new Rect(new System.Windows.Point(0, 0), new System.Windows.Point(width, height)));

                renderBmp.Render(drawingVisual);

                var bitmapEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                bitmapEncoder.Frames.Add(BitmapFrame.Create(renderBmp));

                using (var fs = new FileStream(destination.LocalPath, FileMode.Create, FileAccess.Write))
                    bitmapEncoder.Save(fs);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static int GetMonitorCount()
        {
            var screens = System.Windows.Forms.Screen.AllScreens;
            return screens.Length;
        }

        /// <summary>
        /// Scans the screens from last to first and returns the index of the first one whose
        /// working area overlaps the window, or -1 if none does. Edges that only touch do not
        /// count. Example: a window at Left 1900 with Width 200 overlaps screens spanning 0–1920
        /// and 1920–3840, and 1 is returned.
        /// </summary>
        public static int WindowOnMonitorIndex(Window window)
        {
            var screens = System.Windows.Forms.Screen.AllScreens;
            for (var i = screens.Length - 1; i >= 0; i--)
            {
                var screen = screens[i];
                if ((window.Left + window.Width) <= screen.WorkingArea.Left)
                {
                    continue;
                }

                if (window.Left >= screen.WorkingArea.Right)
                {
                    continue;
                }

                if ((window.Top + window.Height) <= screen.WorkingArea.Top)
                {
                    continue;
                }

                if (window.Top >= screen.WorkingArea.Bottom)
                {
                    continue;
                }

                return i;
            }
            return -1;
        }
        /// <summary>
        /// Converts the window's centre from device-independent units by the DPI scale and returns
        /// the first screen whose bounds contain it, or null. Example: Left 100, Width 800 and
        /// DpiScaleX 1.5 give X = 1.5 × 500 = 750.
        /// </summary>
        public static System.Windows.Forms.Screen GetScreen(Window window, DpiScale? dpiScale = null)
        {
            dpiScale = dpiScale ?? VisualTreeHelper.GetDpi(window);
            var point = new System.Windows.Point(dpiScale.Value.DpiScaleX * (window.Left + (window.Width / 2.0)), dpiScale.Value.DpiScaleY * (window.Top + (window.Height / 2.0))).ToDrawingPoint();
            var screen = System.Windows.Forms.Screen.AllScreens.FirstOrDefault(i => i.Bounds.Contains(point));

            Log.Info($"GetScreen point:{point.X}x{point.Y}");

            return screen;
        }

        /// <summary>
        /// When window is null, or no screen contains its centre, this returns Size.Empty and a
        /// zero virtual size.
        /// </summary>
        public static Size GetScreenScalingFactor(Window window, out Size virtualScreenSize)
        {
            if (window == null)
            {
                virtualScreenSize = new Size();
                return Size.Empty;
            }
            var dpiScale = System.Windows.Media.VisualTreeHelper.GetDpi(window);

            var screen = GetScreen(window, dpiScale);
            if (screen == null)
            {
                virtualScreenSize = new Size();
                return Size.Empty;
            }

            // dmSize must be filled in before the call, and mode -1 asks for the device's current
            // settings.
            var dm = new DEVMODE() { dmSize = (short)Marshal.SizeOf(typeof(DEVMODE)) };
            DEVMODE.EnumDisplaySettings(screen.DeviceName, -1, ref dm);

            // The screen bounds divided by the DPI scale give the virtual size, and the mode
            // resolution divided by that gives the factor, rounded to two places. Example: bounds
            // 2560 wide, DpiScaleX 1.25 and dmPelsWidth 2560 give 2048 and a factor of 1.25.
            var scale = screen.Bounds.Width / dpiScale.DpiScaleX;       // get Windows scale factor used
            var scaleY = screen.Bounds.Height / dpiScale.DpiScaleY;       // get Windows scale factor used

            var wScalingFactor = Math.Round(dm.dmPelsWidth / scale, 2);   // adjust with factor to eliminate Windows scaling factoring
            var hScalingFactor = Math.Round(dm.dmPelsHeight / scaleY, 2);  // adjust with factor to eliminate Windows scaling factoring

            virtualScreenSize = new Size(scale, scaleY);
            var screenScalingFactor = new Size(wScalingFactor, hScalingFactor);
            // The log entry is written only when the factor differs from the previous call's
            // result.
            if (screenScalingFactor != _screenScalingFactor)
            {
                _screenScalingFactor = screenScalingFactor;
                Log.Info($"screen.DeviceName:{screen.DeviceName}{Environment.NewLine}" +
                         $"Display Resolution:{dm.dmPelsWidth}x{dm.dmPelsHeight}{Environment.NewLine}" +
                         $"Screen Bounds:{screen.Bounds.Width}x{screen.Bounds.Height}{Environment.NewLine}" +
                         $"DdpiScale:{dpiScale.DpiScaleX}x{dpiScale.DpiScaleY}{Environment.NewLine}" +
                         $"Virtual Screen Size:{virtualScreenSize.Width}x{virtualScreenSize.Height}{Environment.NewLine}" +
                         $"wScalingFactor:{wScalingFactor} hScalingFactor:{hScalingFactor}");
            }

            return screenScalingFactor;
        }

        public static Rect GetMonitorRectForScreenIndex(int screenIndex)
        {
            // performs basic sanity check for index inside shutter thread
            if (screenIndex < 0 || screenIndex > System.Windows.Forms.Screen.AllScreens.Length - 1)
                return new Rect(-1, -1, -1, -1);

            // WorkingArea is the screen's usable area without taskbars, and AllScreens is queried
            // again for each value.
            double x = System.Windows.Forms.Screen.AllScreens[screenIndex].WorkingArea.Left;
            double y = System.Windows.Forms.Screen.AllScreens[screenIndex].WorkingArea.Top;
            double width = System.Windows.Forms.Screen.AllScreens[screenIndex].WorkingArea.Width;
            double height = System.Windows.Forms.Screen.AllScreens[screenIndex].WorkingArea.Height;

            return new Rect(x, y, width, height);
        }
        #endregion
    }
}
