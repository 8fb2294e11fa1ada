/*
 * Adds no members; exposes the process log entry through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailItemProcessLogSelectDto : EmailItemProcessLogDto, IEmailItemProcessLogSelectDto
    {
    }
}
