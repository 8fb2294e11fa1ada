/*
 * Converts login control rules between select rows, transfer objects and LoginControl business
 * objects. Every path copies the user id, three option enums, seven weekday flags, the all-day
 * flag, start and end times and dates, the IP address and the machine name. The select row also
 * supplies the user's first and last name. The enums are numbers on the row and DTO side, and
 * CreateDataTransferObject narrows them to byte when writing the DTO.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// LoginAction, LoginOption and TimeOption are the three fields that change type between the
    /// DTO and the business object. All other fields are assigned directly.
    /// </summary>
    public class LoginControlAdaptor : CommonWorkspaceAdaptor<ILoginControl, ILoginControlSelectDto, ILoginControlDto>
    {
        /// <summary>
        /// This is the only path that sets UserFirstName and UserLastName, so only LoginControl
        /// objects built from select rows carry the user's display name. The enum casts are
        /// unchecked, so out-of-range numbers pass through unchanged.
        /// </summary>
        public override ILoginControl CreateBusinessObject(ILoginControlSelectDto item)
        {
            return new LoginControl
                       {
                           UserId = item.UserId, 
                           LoginAction = (LoginControlActionType)item.LoginAction, 
                           LoginOption = (LoginControlAccessOptionType)item.LoginOption, 
                           LoginMonday = item.LoginMonday, 
                           LoginTuesday = item.LoginTuesday, 
                           LoginWednesday = item.LoginWednesday, 
                           LoginThursday = item.LoginThursday, 
                           LoginFriday = item.LoginFriday, 
                           LoginSaturday = item.LoginSaturday, 
                           LoginSunday = item.LoginSunday, 
                           IsAllday = item.IsAllday, 
                           StartTime = item.StartTime, 
                           EndTime = item.EndTime, 
                           TimeOption = (LoginControlTimeOptionType)item.TimeOption, 
                           StartDate = item.StartDate, 
                           EndDate = item.EndDate, 
                           IpAddress = item.IpAddress, 
                           MachineName = item.MachineName,
                           UserFirstName = item.UserFirstName,
                           UserLastName = item.UserLastName
                       };
        }

        /// <summary>
        /// Copies the same fields as the select path except the two user name fields, which this
        /// method leaves unset. A null item throws NullReferenceException at the first property
        /// read.
        /// </summary>
        public override ILoginControl CreateBusinessObjectFromDto(ILoginControlDto item)
        {
          return new LoginControl
                       {
                         UserId = item.UserId,
                         LoginAction = (LoginControlActionType)item.LoginAction,
                         LoginOption = (LoginControlAccessOptionType)item.LoginOption,
                         LoginMonday = item.LoginMonday,
                         LoginTuesday = item.LoginTuesday,
                         LoginWednesday = item.LoginWednesday,
                         LoginThursday = item.LoginThursday,
                         LoginFriday = item.LoginFriday,
                         LoginSaturday = item.LoginSaturday,
                         LoginSunday = item.LoginSunday,
                         IsAllday = item.IsAllday,
                         StartTime = item.StartTime,
                         EndTime = item.EndTime,
                         TimeOption = (LoginControlTimeOptionType)item.TimeOption,
                         StartDate = item.StartDate,
                         EndDate = item.EndDate,
                         IpAddress = item.IpAddress,
                         MachineName = item.MachineName
                       };
        }

        /// <summary>
        /// Each enum is narrowed with a byte cast, so a value survives only if it lies in 0 to 255;
        /// a TimeOption of 2 is written as 2. UserFirstName and UserLastName are not written to the
        /// DTO.
        /// </summary>
        public override ILoginControlDto CreateDataTransferObject(ILoginControl item)
        {
          return new LoginControlDto
                       {
                         UserId = item.UserId,
                         LoginAction = (byte)item.LoginAction,
                         LoginOption = (byte)item.LoginOption,
                         LoginMonday = item.LoginMonday,
                         LoginTuesday = item.LoginTuesday,
                         LoginWednesday = item.LoginWednesday,
                         LoginThursday = item.LoginThursday,
                         LoginFriday = item.LoginFriday,
                         LoginSaturday = item.LoginSaturday,
                         LoginSunday = item.LoginSunday,
                         IsAllday = item.IsAllday,
                         StartTime = item.StartTime,
                         EndTime = item.EndTime,
                         TimeOption = (byte)item.TimeOption,
                         StartDate = item.StartDate,
                         EndDate = item.EndDate,
                         IpAddress = item.IpAddress,
                         MachineName = item.MachineName
                       };
        }
    }
}
