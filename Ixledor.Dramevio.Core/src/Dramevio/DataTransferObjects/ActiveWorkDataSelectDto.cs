/*
 * Single-property carrier with no base class that holds document activity history data as a
 * string.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ActiveWorkDataSelectDto : IActiveWorkDataSelectDto
    {
        public string DocumentActivityHistoryData { get; set; }
    }
}
