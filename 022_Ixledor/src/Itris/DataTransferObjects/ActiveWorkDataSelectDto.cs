using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Carries document activity history as one string.
    /// </summary>
    public class ActiveWorkDataSelectDto : IActiveWorkDataSelectDto
    {
        public string DocumentActivityHistoryData { get; set; }
    }
}
