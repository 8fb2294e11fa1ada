/*
 * Managed copy of the Win32 DEVMODE display-settings structure, with the user32
 * EnumDisplaySettings import that fills it. The struct uses the default sequential layout, and the
 * two 32-character inline strings must line up with the native structure, so fields cannot be
 * reordered, removed or resized. With no CharSet set, the strings marshal as ANSI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    internal struct DEVMODE
    {
        private const int CCHDEVICENAME = 32;
        private const int CCHFORMNAME = 32;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
        public string dmDeviceName;
        public Int16 dmSpecVersion;
        public Int16 dmDriverVersion;
        /// <summary>
        /// Before calling EnumDisplaySettings, callers set this to Marshal.SizeOf(typeof(DEVMODE)).
        /// </summary>
        public Int16 dmSize;
        public Int16 dmDriverExtra;
        public Int32 dmFields;
        public Int32 dmPositionX;
        public Int32 dmPositionY;
        /// <summary>
        /// An enum-typed field that occupies the native 32-bit orientation slot.
        /// </summary>
        public ScreenOrientation dmDisplayOrientation;
        public Int32 dmDisplayFixedOutput;
        public Int16 dmColor;
        public Int16 dmDuplex;
        public Int16 dmYResolution;
        public Int16 dmTTOption;
        public Int16 dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
        public string dmFormName;
        public Int16 dmLogPixels;
        public Int32 dmBitsPerPel;
        public Int32 dmPelsWidth;
        public Int32 dmPelsHeight;
        public Int32 dmDisplayFlags;
        public Int32 dmDisplayFrequency;
        public Int32 dmICMMethod;
        public Int32 dmICMIntent;
        public Int32 dmMediaType;
        public Int32 dmDitherType;
        public Int32 dmReserved1;
        public Int32 dmReserved2;
        public Int32 dmPanningWidth;
        public Int32 dmPanningHeight;

        /// <summary>
        /// Passing -1 (ENUM_CURRENT_SETTINGS) as iModeNum reads the current mode; a mode index past
        /// the last supported mode returns false.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);
    }
}
