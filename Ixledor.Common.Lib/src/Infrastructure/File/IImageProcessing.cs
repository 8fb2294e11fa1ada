/*
 * Describes converting image bytes to JPG or PNG, optionally at a given width and height, with
 * quality defaulting to 90.
 */
namespace Ixledor.Common.Lib.Infrastructure.File
{
    public interface IImageProcessing
    {
        byte[] ConvertToJpg(byte[] photoBytes, int quality = 90);
        byte[] ConvertToJpg(byte[] photoBytes, int width, int height, int quality = 90);

        byte[] ConvertToPng(byte[] photoBytes, int quality = 90);
        byte[] ConvertToPng(byte[] photoBytes, int width, int height, int quality = 90);
    }
}
