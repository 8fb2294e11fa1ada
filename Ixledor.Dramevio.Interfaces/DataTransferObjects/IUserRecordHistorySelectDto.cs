using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IUserRecordHistorySelectDto : ICommonDataTransferObject, IUserRecordHistoryDto
    {
        /// <summary>
        /// The order of the record within the history
        /// </summary>
        int RecordOrder { get; set; }
}
}
