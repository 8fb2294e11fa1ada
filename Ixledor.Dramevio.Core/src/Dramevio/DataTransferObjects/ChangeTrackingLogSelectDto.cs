/*
 * Adds no members; exposes the change log record through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ChangeTrackingLogSelectDto : ChangeTrackingLogDto, IChangeTrackingLogSelectDto
    {
    }
}
