using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISessionItemSelectDto : ICommonDataTransferObject, ISessionItemDto
    {
        int UserId { get; set; }
        /// <summary>
        /// Adds login, person and timing details to a session row. Non-nullable DateTimes default
        /// to DateTime.MinValue when unset.
        /// </summary>
        DateTime ValidationDateTime { get; set; }
        string Location { get; set; }
        int ApplicationId { get; set; }
        string UserName { get; set; }
        DateTime LastLoggedOnDateTime { get; set; }
        int PersonId { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string ApplicationItemName { get; set; }
        DateTime? LockNotifiedDateTime { get; set; }
        /// <summary>
        /// ServerDateTime and ZoneOffset travel together so a client can relate server time to
        /// local time; the unit of ZoneOffset is not fixed here.
        /// </summary>
        DateTime ServerDateTime { get; set; }
        /// <summary>
        /// SessionGuid identifies the session alongside UserId; SessionStateData is free text next
        /// to the SessionState byte code.
        /// </summary>
        Guid SessionGuid { get; set; }
        int ZoneOffset { get; set; }
}
}
