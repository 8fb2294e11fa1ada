/*
 * Select-side type identical to JobProjectDto that adds no members.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobProjectSelectDto: JobProjectDto, IJobProjectSelectDto
    {
    }
}
