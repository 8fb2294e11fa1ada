/*
 * Extends SessionItemDto with validation and server times, a location, an application, login
 * details, person name parts and a zone offset.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SessionItemSelectDto : SessionItemDto, ISessionItemSelectDto
    {
        /// <summary>
        /// ValidationDateTime, LastLoggedOnDateTime and ServerDateTime are non-nullable, so an
        /// unset one reads as DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime ValidationDateTime { get; set; }

        public string Location { get; set; }

        public int ApplicationId { get; set; }

        public string UserName { get; set; }

        public System.DateTime LastLoggedOnDateTime { get; set; }

        public int PersonId { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public string ApplicationItemName { get; set; }

        /// <summary>
        /// LockNotifiedDateTime is the only nullable time here, so a session can carry no lock
        /// notification.
        /// </summary>
        public Nullable<System.DateTime> LockNotifiedDateTime { get; set; }

        public System.DateTime ServerDateTime { get; set; }

        /// <summary>
        /// ZoneOffset is a bare int; its unit is not stated in this class.
        /// </summary>
        public int ZoneOffset { get; set; }
    }
}
