/*
 * Marker subtype of BaseItem for dacpac artifacts, adding no members.
 */
namespace Ixledor.Common.Deployment.BusinessObjects
{
    public class DacpacItem : BaseItem
    {
    }
}
