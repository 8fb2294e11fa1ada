/*
 * Converts session records between their select DTO, their DTO and the SessionItem business
 * object. Reading a select DTO fills in the whole session: user, person name parts, application,
 * lock notice time, server time and zone offset. The DTO paths carry only the session state and
 * its data, plus the session GUID on the way out. SessionState travels as a number and is cast to
 * and from the enum.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.Adaptors;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Session Item Adaptor
    /// </summary>
    public class SessionItemAdaptor : CommonWorkspaceAdaptor<ISessionItem, ISessionItemSelectDto, ISessionItemDto>
    {
        /// <summary>
        /// Create business object
        /// </summary>
        /// <param name="item">Session Item Select DTO</param>
        /// <returns>Session Item</returns>
        public override ISessionItem CreateBusinessObject(ISessionItemSelectDto item)
        {
            // SessionState is cast from its stored number without a range check, so an unknown
            // code becomes an unnamed SessionState value rather than an error. All other values
            // are copied unchanged.
            return new SessionItem
            {
                SessionStateData = item.SessionStateData,
                SessionState = (SessionState)item.SessionState,

                UserId = item.UserId,
                ValidationDateTime = item.ValidationDateTime,
                Location = item.Location,
                ApplicationId = item.ApplicationId,

                UserName = item.UserName,

                LastLoggedOnDateTime = item.LastLoggedOnDateTime,

                PersonId = item.PersonId,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,

                ApplicationItemName = item.ApplicationItemName,
                LockNotifiedDateTime = item.LockNotifiedDateTime,

                ServerDateTime = item.ServerDateTime,
                SessionGuid = item.SessionGuid,
                ZoneOffset = item.ZoneOffset
            };
        }


        /// <summary>
        /// create a session item from a dto
        /// </summary>
        /// <param name="item">session item dto</param>
        /// <returns>session item</returns>
        public override ISessionItem CreateBusinessObjectFromDto(ISessionItemDto item)
        {
            // Only SessionStateData and SessionState are taken from the DTO. SessionGuid and every
            // user, person and timing property keep the defaults of a new SessionItem.
            return new SessionItem
                              {
                                  SessionStateData = item.SessionStateData,
                                  SessionState = (SessionState)item.SessionState,
                              };
        }

        /// <summary>
        /// create a session item dto from a business object
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>session item dto</returns>
        public override ISessionItemDto CreateDataTransferObject(ISessionItem item)
        {
            // The DTO gets the session GUID, the state data and the state narrowed to a byte.
            // User, person and timing details are not written.
            return new SessionItemDto
                      {
                          SessionGuid = item.SessionGuid,
                          SessionStateData = item.SessionStateData,
                          SessionState = (byte)item.SessionState,
                      };
        }
    }
}
