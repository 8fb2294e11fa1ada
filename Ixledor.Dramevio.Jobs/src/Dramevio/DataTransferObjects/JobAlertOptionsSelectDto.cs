/*
 * Empty subclass that exposes JobAlertOptionsDto through the select interface and adds no members.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobAlertOptionsSelectDto: JobAlertOptionsDto, IJobAlertOptionsSelectDto
    {
    }
}
