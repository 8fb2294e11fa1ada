/*
 * Pairs a user id with a session Guid, a byte session state code and a free-form string of session
 * state data.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SessionItemDto : CommonDataTransferObject, ISessionItemDto
    {
        public int UserId { get; set; }

        public System.Guid SessionGuid { get; set; }

        public string SessionStateData { get; set; }

        public byte SessionState { get; set; }
    }
}
