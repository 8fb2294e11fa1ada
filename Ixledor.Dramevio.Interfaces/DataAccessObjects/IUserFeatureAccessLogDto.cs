using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IUserFeatureAccessLogDto : ICommonDataTransferObject
    {
            /// <summary>
        /// AccessCount counts accesses per user, feature and record.
        /// </summary>
        int UserId { get; set; }
        int FeatureId { get; set; }
        int RecordId { get; set; }
        int AccessCount { get; set; }
}
}
