/*
 * Marker subtype of BaseItem for installer artifacts, adding no members.
 */
namespace Ixledor.Common.Deployment.BusinessObjects
{
    public class InstallerItem : BaseItem
    {
    }
}
