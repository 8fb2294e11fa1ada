using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of a change log row; it currently adds nothing to the base.
    /// </summary>
    public class ChangeTrackingLogSelectDto : ChangeTrackingLogDto, IChangeTrackingLogSelectDto
    {
    }
}
