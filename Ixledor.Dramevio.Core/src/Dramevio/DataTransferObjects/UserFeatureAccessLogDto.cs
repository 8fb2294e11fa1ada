/*
 * Holds how often a user accessed a feature for a record, as user, feature and record ids plus
 * AccessCount; its interface is imported from the DataAccessObjects interface namespace.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataAccessObjects;

    public partial class UserFeatureAccessLogDto : CommonDataTransferObject, IUserFeatureAccessLogDto
    {
        public int UserId { get; set; }

        public int FeatureId { get; set; }

        public int RecordId { get; set; }

        public int AccessCount { get; set; }
    }
}
