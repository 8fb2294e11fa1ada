/*
 * Lists download choices, with zero as Undefined and Everything set to ten.
 */
namespace Ixledor.Dramevio.ProductReleaseManagement.Enumerations
{
    public enum DownloadType
    {
        Undefined = 0,
        Dramevio = 1,
        Dacpacs = 2,
        Client = 3,
        Server = 4,
        Everything = 10
    }
}
