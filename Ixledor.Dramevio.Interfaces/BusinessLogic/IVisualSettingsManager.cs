using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IVisualSettingsManager : IBaseBusinessObjectManager<IVisualSettings>
    {
            /// <summary>
        /// Linear scan of the loaded Items only; returns the first match, or null when none is loaded.
        /// </summary>
        IVisualSettings GetByControlId(Guid id);
        bool SaveSettings(Guid controlId, VisualControlType controlType, string settingValue, int userId);
}
}
