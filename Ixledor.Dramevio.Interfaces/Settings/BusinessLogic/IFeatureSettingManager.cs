using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IFeatureSettingManager : IBaseBusinessObjectManager<IFeatureSetting>
    {
            IFeatureSetting AccessGroup { get; }
}
}
