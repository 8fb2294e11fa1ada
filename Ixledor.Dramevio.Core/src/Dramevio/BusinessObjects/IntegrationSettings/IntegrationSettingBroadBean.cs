/*
 * Declares an empty type that adds nothing to its base class and only implements its interface.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    public class IntegrationSettingBroadBean : BasePropertyChangedObject, IIntegrationSettingBroadBean
    {

    }
}
