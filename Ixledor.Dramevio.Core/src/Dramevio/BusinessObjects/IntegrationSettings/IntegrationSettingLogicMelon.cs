/*
 * Empty settings type: all of its behaviour comes from its base class and interface.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    public class IntegrationSettingLogicMelon : BasePropertyChangedObject, IIntegrationSettingLogicMelon
    {
    }
}
