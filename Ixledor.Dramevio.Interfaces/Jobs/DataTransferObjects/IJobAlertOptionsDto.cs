using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobAlertOptionsDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        bool IsSentBySms { get; set; }
        bool IsSentByEmail { get; set; }
        /// <summary>
        /// Held in a byte, so any interval value must fit 0 to 255.
        /// </summary>
        byte JobAlertInterval { get; set; }
}
}
