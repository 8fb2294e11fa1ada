using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IVisualSettingsDao : IBaseDataAccessObject<IVisualSettingsDto>
    {
            IVisualSettingsSelectDto SelectFirst(int id);
        ICollection<IVisualSettingsSelectDto> Select(int userId);
        bool DeleteByControlId(Guid controlId);
        /// <summary>
        /// The control id comes as the text of its Guid.
        /// </summary>
        IVisualSettingsSelectDto SelectByUserAndControlId(string controlId, int userId);
        IVisualSettingsSelectDto SelectFirst(Guid controlId);
        IVisualSettingsSelectDto SelectFirst(int userId, Guid controlId);
}
}
