using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ixledor.Common.Lib.Extensions;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using Size = System.Windows.Size;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    /// <summary>
    /// Static helpers for image metadata, scaling and encoding. Rendering goes through
    /// RenderTargetBitmap at DefaultDpiResolution, so the output size in pixels equals the
    /// requested width and height.
    /// </summary>
    public static class ImageHelper
    {
        #region Public Methods

        /// <summary>
        /// Maps the EXIF orientation tag to a rotation. Missing metadata, a missing tag and the
        /// mirrored orientations 2, 4, 5 and 7 all give Rotate0.
        /// </summary>
        public static Rotation GetBitmapMetadataRotation(byte[] imageData)
        {
            using (var memoryStream = new MemoryStream(imageData))
            {
                //  BitmapMetadata doesn't get loaded in this case, graphcis/jpegExif/system.photo.orientation returns the orientation tag in EXIF
                var bitmapFrame = BitmapFrame.Create(memoryStream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                var metadata = bitmapFrame.Metadata as BitmapMetadata;
                if (metadata != null && metadata.ContainsQuery("System.Photo.Orientation"))
                {
                    var orientation = metadata.GetQuery("System.Photo.Orientation");

                    if (orientation != null)
                    {
                        /*
                         *  Orientation 1: No rotation                                  0
                         *  Orientation 6: 90 degrees rotation to the right or 270 to the left      90
                         *  Orientation 3: 180 degree rotation                          180
                         *  Orientation 8: 270 degrees to the right or 90 to the left       270
                        */
                        switch ((ushort)orientation)
                        {
                            case 1:
                                return Rotation.Rotate0;
                            case 6:
                                return Rotation.Rotate90;
                            case 3:
                                return Rotation.Rotate180;
                            case 8:
                                return Rotation.Rotate270;
                        }
                    }
                }

                return Rotation.Rotate0;
            }
        }

        /// <summary>
        /// Converts a DIBv5 formated Bitmap to a newly allocated and decoded Bitmap.
        /// </summary>
        /// <param name="data"></param>
        /// <returns>The converted bitmap</returns>
        public static Bitmap ConvertFromDibv5ToBitmap(Byte[] data)
        {
            // Input shorter than the header struct is rejected before anything is marshalled from
            // it.
            if (data == null || data.Length < Marshal.SizeOf(typeof(BITMAPV5HEADER)))
            {
                throw new ArgumentException("Invalid DIBv5 data", nameof(data));
            }

            //we need to pin or GC takes our pixel data away
            GCHandle pinnedData = GCHandle.Alloc(data, GCHandleType.Pinned);

            Bitmap result;
            try
            {
                //we marshal a special formated struct
                BITMAPV5HEADER hdr;
                // The header is read from the start of the array, and the pixel rows are taken to
                // begin bV5Size bytes in. E.g. bV5Size 124, height 10 and stride 40 put the last
                // row at 124 + 9 * 40 = 484.
                hdr = (BITMAPV5HEADER)Marshal.PtrToStructure(pinnedData.AddrOfPinnedObject(), typeof(BITMAPV5HEADER));

                // The stride comes from the image size field, e.g. bV5SizeImage 400 with bV5Height
                // 10 gives 40 bytes per row. Zero or negative height yields stride 0, which the
                // check below rejects.
                long stride = hdr.bV5Height > 0 ? hdr.bV5SizeImage / hdr.bV5Height : 0;
                // Top-down DIBs with a negative height are rejected. At 4 bytes per pixel the row
                // must hold the width, and the header plus all rows must fit in the array. The
                // long arithmetic keeps width * 4 and stride * height from overflowing int.
                if (hdr.bV5Width <= 0 || hdr.bV5Height <= 0 ||
                    stride < (long)hdr.bV5Width * 4 ||
                    hdr.bV5Size + stride * hdr.bV5Height > data.Length)
                {
                    throw new ArgumentException("Invalid DIBv5 data", nameof(data));
                }

                //the beginning of the pixel data is the address of our pinned byte array + the size of the struct
                //let's not forget headers are a bit rounded up
                //a 1px*1px image takes 56 octet's instead of 53 because we got padding my dear
                IntPtr ptr = IntPtr.Add(pinnedData.AddrOfPinnedObject(), (int)(hdr.bV5Size + (hdr.bV5Height - 1) * stride));

                //As MSDN explains; the height, and therefore scanlines are stored upside down!
                //more accurately: bmpdata is handed as a vector from the right top of the image to the left bottom and then next line and so on
                //So we use bV5Width and bV5Height as normal, but our stride (row length) is negative
                using (var source = new Bitmap(hdr.bV5Width, hdr.bV5Height, -(int)stride,
                    PixelFormat.Format32bppArgb, ptr))
                {
                    // Copy the pixels so the returned bitmap owns its memory once the array is unpinned
                    result = new Bitmap(source);
                }
            }
            finally
            {
                pinnedData.Free();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Width over height, e.g. 1920x1080 gives about 1.78. A zero height gives infinity or NaN,
        /// not an exception.
        /// </summary>
        public static double GetRatioFactor(double width, double height)
        {
            return width / height;
        }
        /// <summary>
        /// Renders the element stretched into a width x height bitmap, inset by margin on every
        /// side. E.g. 100x80 with margin 10 draws into 10,10,80,60. The margin must be at most half
        /// of each dimension, since Rect rejects negative sizes.
        /// </summary>
        public static BitmapFrame GetSnapshotImage(UIElement element, int width, int height, int margin = 0)
        {
            Rect bounds = new Rect(margin, margin, width - margin * 2, height - margin * 2);

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawRectangle(new VisualBrush(element), null, bounds);
            }

            var bitmap = new RenderTargetBitmap(width, height, ImageHelper.DefaultDpiResolution, ImageHelper.DefaultDpiResolution, PixelFormats.Default);
            bitmap.Render(visual);

            return BitmapFrame.Create(bitmap);
        }
        /// <summary>
        /// Tolerance comparison against Epsilon, for values that come from floating-point
        /// arithmetic.
        /// </summary>
        public static bool IsZero(double value) => Math.Abs(value) < Epsilon;
        public static Size ScaleByFactor(Size size, double factor) => new Size(size.Width * factor, size.Height * factor);
        /// <summary>
        /// Largest size with the content's aspect ratio that fits inside availableSize. E.g.
        /// available 200x100 (ratio 2): content 400x100 (ratio 4) gives 200x50, and content 100x200
        /// (ratio 0.5) gives 50x100.
        /// </summary>
        public static Size ScaleProportionallyToFitInside(Size availableSize, Size contentSize)
        {
            var availableRatioFactor = GetRatioFactor(availableSize.Width, availableSize.Height);
            var contentRatioFactor = GetRatioFactor(contentSize.Width, contentSize.Height);
            if (contentRatioFactor > availableRatioFactor)
            {
                // Content is to wide to fit in the available width, scale content proportionally to fit width
                return new Size(availableSize.Width, availableSize.Width / contentRatioFactor);
            }

            // Content is to hight to fit in the available height, scale content proportionally to fit height
            return new Size(availableSize.Height * contentRatioFactor, availableSize.Height);
        }
        /// <summary>
        /// Smallest size with the content's aspect ratio that covers availableSize. E.g. available
        /// 200x100: content 400x100 gives 400x100, and content 100x200 gives 200x400.
        /// </summary>
        public static Size ScaleProportionallyToFitOutside(Size availableSize, Size contentSize)
        {
            var availableRatioFactor = GetRatioFactor(availableSize.Width, availableSize.Height);
            var contentRatioFactor = GetRatioFactor(contentSize.Width, contentSize.Height);
            if (contentRatioFactor > availableRatioFactor)
            {
                // Content is to wide to fit in the available width, scale content proportionally to fit height
                return new Size(availableSize.Height * contentRatioFactor, availableSize.Height);
            }

            // Content is to hight to fit in the available hight, scale content proportionally to fit width
            return new Size(availableSize.Width, availableSize.Width / contentRatioFactor);
        }
        /// <summary>
        /// Draws the source stretched into the margin-inset bounds, so its aspect ratio is kept
        /// only if width and height already match it. The margin limit is the same as in
        /// GetSnapshotImage.
        /// </summary>
        public static BitmapFrame ResizeImage(ImageSource source, int width, int height, BitmapScalingMode bitmapScalingMode = BitmapScalingMode.HighQuality, int margin = 0)
        {
            Rect bounds = new Rect(margin, margin, width - margin * 2, height - margin * 2);
            DrawingGroup drawingGroup = new DrawingGroup();

            // Should be called before an image is rendered to scale the images
            // Not defining the BitmapScalingMode leaves the application using default values
            RenderOptions.SetBitmapScalingMode(drawingGroup, bitmapScalingMode);

            drawingGroup.Children.Add(new ImageDrawing(source, bounds));

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawDrawing(drawingGroup);
            }

            RenderTargetBitmap final = new RenderTargetBitmap(width, height, ImageHelper.DefaultDpiResolution, ImageHelper.DefaultDpiResolution, PixelFormats.Default);
            final.Render(visual);
            return BitmapFrame.Create(final);
        }
        /// <summary>
        /// Encodes exactly one frame with the given encoder type and returns the bytes.
        /// </summary>
        public static byte[] Save<TBitmapEncoder>(BitmapFrame bitmapFrame) where TBitmapEncoder : BitmapEncoder, new()
        {
            using (var memoryStream = new MemoryStream())
            {
                var bitmapEncoder = new TBitmapEncoder();
                bitmapEncoder.Frames.Add(bitmapFrame);
                bitmapEncoder.Save(memoryStream);
                return memoryStream.ToBytes();
            }
        }
        /// <summary>
        /// Returns PNG bytes when the PNG encoding is under 0x64000 (409,600) bytes, otherwise JPEG
        /// bytes of any size. The image is encoded twice when it falls back. fileExtension is set
        /// without a leading dot.
        /// </summary>
        public static byte[] SaveAsPngOrJpg(Bitmap image, out string fileExtension)
        {
            byte[] array = null;
            fileExtension = null;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                if (stream.Length < 0x64000L)
                {
                    array = stream.ToBytes();
                    fileExtension = "png";
                }
            }
            if (array == null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Jpeg);
                    array = stream.ToBytes();
                    fileExtension = "jpg";
                }
            }
            return array;
        }

        /// <summary>
        /// Pixels per inch at which one WPF device-independent unit equals one pixel.
        /// </summary>
        public const int DefaultDpiResolution = 96;

        public const double Epsilon = 0.00001;

        #region Private Structs

        // BITMAPV5HEADER struct
        public struct BITMAPV5HEADER
        {
            /// <summary>
            /// Field order and types fix the layout that PtrToStructure reads, and reordering or
            /// retyping a field shifts every field after it. Marshal.SizeOf of this struct is the
            /// minimum input length accepted above.
            /// </summary>
            public uint bV5Size;
            public int bV5Width;
            public int bV5Height;
            public ushort bV5Planes;
            public ushort bV5BitCount;
            public uint bV5Compression;
            public uint bV5SizeImage;
            public int bV5XPelsPerMeter;
            public int bV5YPelsPerMeter;
            public ushort bV5ClrUsed;
            public ushort bV5ClrImportant;
            public ushort bV5RedMask;
            public ushort bV5GreenMask;
            public ushort bV5BlueMask;
            public ushort bV5AlphaMask;
            public ushort bV5CSType;
            public IntPtr bV5Endpoints;
            public ushort bV5GammaRed;
            public ushort bV5GammaGreen;
            public ushort bV5GammaBlue;
            public ushort bV5Intent;
            public ushort bV5ProfileData;
            public ushort bV5ProfileSize;
            public ushort bV5Reserved;
        }
        #endregion
    }
}
