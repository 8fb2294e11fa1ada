/*
 * Adds display text to an action log entry: the first and last names of the actioning, deleting
 * and verifying users, and the name of the action reason.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordActionLogSelectDto : RecordActionLogDto, IRecordActionLogSelectDto
    {
        public string ActionedUserFirstName { get; set; }

        public string ActionedUserLastName { get; set; }

        public string DeletedUserFirstName { get; set; }

        public string DeletedUserLastName { get; set; }

        public string VerifiedUserFirstName { get; set; }

        public string VerifiedUserLastName { get; set; }

        public string ActionReasonName { get; set; }
    }
}
