/*
 * Declares a callback type that takes one message string and returns nothing.
 */
namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
    public delegate void ProductReleaseFileDownloadDelegate(string message);
}
