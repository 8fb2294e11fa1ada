/*
 * Maps a file path to an icon for its extension: it strips the dots from the extension, ensures an
 * empty placeholder file named after it exists, and passes that file's path with the IconSize
 * choice to WindowsHelper.GetFileIcon.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Markup;
using Ixledor.Common.Wpf.CustomControls.Helpers;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class FilePathToIconConverter : MarkupExtension, IValueConverter {
        public IconSize IconSize { get; set; }

        public FilePathToIconConverter() {
            IconSize = IconSize.Small;
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A non-string value makes this cast throw; null or empty paths, and paths with no
            // extension, give null.
            var path = (string)value;
            if (string.IsNullOrEmpty(path))
                return null;
            var extension = Path.GetExtension(path);

            if (string.IsNullOrEmpty(extension)) {
                return null;
            }
            // For "report.tar.gz" the extension is ".gz", so this leaves "gz" and the placeholder
            // file becomes "gz.gz".
            while (extension.Contains(".")) {
                extension = extension.Remove(extension.IndexOf('.'), 1);
            }

            path = Path.Combine("_$Icon", Path.GetTempPath(), extension + "." + extension);

            if (!File.Exists(path)) {
                File.WriteAllText(path, "");
            }

            return WindowsHelper.GetFileIcon(path, IconSize == IconSize.Small ? true : false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new Exception();
        }
    }
}
