/*
 * Declares the source image as a path or as bytes, the crop size limits, the target size and an
 * ellipse mask flag, and the cropped output bytes.
 */
using System.Windows;

namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface IImageDialogArgs
    {
        string SourceFilePath { get; set; }

        byte[] SourceImageBytes { get; set; }

        Size CropMaxSize { get; set; }

        Size CropMinSize { get; set; }

        Size CropSize { get; set; }

        byte[] CroppedImageBytes { get; set; }

        Size TargetSize { get; set; }

        bool ShowEllipseMask { get; set; }
    }
}
