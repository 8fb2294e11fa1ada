using Ixledor.Itris.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of a feature setting; it adds nothing to the base.
    /// </summary>
    public class FeatureSettingSelectDto : FeatureSettingDto, IFeatureSettingSelectDto {}
}
