using System.Collections.Generic;
using System;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects
{
    public interface ISettingDao : IBaseDataAccessObject<ISettingDto>
    {
            /// <summary>
        /// Reads a fixed setting: SettingType 0, looked up by SettingId alone with no user or
        /// record scope.
        /// </summary>
        ISettingSelectDto BespokeSettingSelect(int settingId);
        /// <summary>
        /// Selects the SettingSelectDto by a SettingId for a specific user
        /// </summary>
        /// <param name="settingId">The Id of the Setting to select</param>
        /// <param name="userId">The Id of the user</param>
        /// <param name="modifiedDateOnly">Passed on as the ModifiedDateOnly parameter</param>
        /// <returns>The first SettingSelectDto found</returns>
        ISettingSelectDto SelectSettingForUser(int settingId, int userId, bool modifiedDateOnly);
        /// <summary>
        /// True means the birth-date year option is switched off, in whatever form the procedure
        /// reports it.
        /// </summary>
        bool IsDisableBirthDateYear();
        /// <summary>
        /// The time comes from the database server, not the local machine, so callers comparing
        /// against stored timestamps share one clock.
        /// </summary>
        DateTime ServerDateTimeSelect();
        /// <summary>
        /// Null recordId or tableId is still sent as a parameter, so the procedure receives every
        /// parameter on every call and decides how a missing value filters.
        /// </summary>
        ICollection<ISettingSelectDto> Select(byte settingType, int? recordId = null, byte? tableId = null);
}
}
