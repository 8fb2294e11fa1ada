/*
 * Declares the settings for a custom dialog box: resource keys for the buttons, image and fill, a
 * header text and header key, width and height, a free content object, a DialogBoxType and a
 * CanContinue delegate.
 */
using Ixledor.Common.Wpf.Interfaces.Enums;
using System;

namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface ICustomDialogBoxArgs
    {
        string ButtonOkResourceKey { get; set; }

        string ButtonCancelResourceKey { get; set; }

        string ButtonNoResourceKey { get; set; }

        string ButtonYesContinueResourceKey { get; set; }

        /// <summary>
        /// Held as a delegate, so its answer is produced each time it is invoked rather than stored
        /// as a value.
        /// </summary>
        Func<bool> CanContinue { get; set; }

        DialogBoxType DialogBoxType { get; set; }

        object DialogContent { get; set; }

        string FillResourceKey { get; set; }

        string Header { get; set; }

        string HeaderResourceKey { get; set; }

        double Height { get; set; }

        string ImageSourceResourceKey { get; set; }

        double Width { get; set; }

        bool HideHeaderIcon { get; set; }
    }
}
