/*
 * Adds no members; exposes the feature setting through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class FeatureSettingSelectDto : FeatureSettingDto, IFeatureSettingSelectDto {}
}
