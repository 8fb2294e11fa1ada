using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects
{
    public interface IFeatureSettingDao : IBaseDataAccessObject<IFeatureSettingDto>
    {
        /// <summary>
        /// A null userId is passed to the procedure as a null parameter rather than omitted, so the
        /// procedure decides what a missing user means.
        /// </summary>
        ICollection<IFeatureSettingSelectDto> Select(int? userId);
    }
}
