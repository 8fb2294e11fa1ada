/*
 * Holds the state of an image cropping dialog as pass-through properties over an IImageDialogArgs
 * object. Every value the view edits is written straight into the arguments the caller supplied,
 * so the caller reads the results from those same arguments once the dialog closes. The
 * constructor loads the source image from a file when no bytes were passed in. Save drops the
 * source bytes and ends the dialog with a true result.
 */
using System.IO;
using System.Windows;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.Interfaces.Arguments;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    public class ImageCroppingViewModel : WindowViewModel
    {
        private readonly IImageDialogArgs _args;
        
        public ImageCroppingViewModel(IImageDialogArgs args)
        {
            _args = args;
            Initialise();
        }

        public byte[] SourceImageBytes
        {
            get { return _args.SourceImageBytes; }
            internal set
            {
                _args.SourceImageBytes = value;
                OnPropertyChanged("SourceImageBytes");
            }
        }

        public Size CropMaxSize
        {
            get { return _args.CropMaxSize; }
            set
            {
                _args.CropMaxSize = value;
                OnPropertyChanged("CropMaxSize");
            }
        }

        public Size CropMinSize
        {
            get { return _args.CropMinSize; }
            set
            {
                _args.CropMinSize = value;
                OnPropertyChanged("CropMinSize");
            }
        }

        public Size CropSize
        {
            get { return _args.CropSize; }
            set
            {
                _args.CropSize = value;
                OnPropertyChanged("CropSize");
            }
        }

        public byte[] CroppedImageBytes
        {
            get { return _args.CroppedImageBytes; }
            set
            {
                _args.CroppedImageBytes = value;
                OnPropertyChanged("CroppedImageBytes");
            }
        }

        public Size TargetSize
        {
            get { return _args.TargetSize; }
            set
            {
                _args.TargetSize = value;
                OnPropertyChanged("TargetSize");
            }
        }

        public bool ShowEllipseMask
        {
            get { return _args.ShowEllipseMask; }
            set
            {
                _args.ShowEllipseMask = value;
                OnPropertyChanged("ShowEllipseMask");
            }
        }

        /// <summary>
        /// Bytes passed in take precedence over the file path. With no bytes and no existing file
        /// at SourceFilePath, SourceImageBytes stays null.
        /// </summary>
        private void Initialise()
        {
            if (_args.SourceImageBytes == null)
            {
                if (File.Exists(_args.SourceFilePath))
                {
                    SourceImageBytes = FileIoHelper.GetBytesFromFile(_args.SourceFilePath);
                }
            }
        }

        /// <summary>
        /// The source bytes are cleared on the arguments directly, without a property change
        /// notice, so the arguments handed back carry CroppedImageBytes and no copy of the original
        /// image.
        /// </summary>
        public void Save()
        {
            _args.SourceImageBytes = null;

            DialogResult = true;
        }
    }
}
