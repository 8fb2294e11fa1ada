/*
 * Declares an empty type whose behaviour comes only from its base class and the interface it
 * implements.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    public class IntegrationSettingAdobeSign : BasePropertyChangedObject, IIntegrationSettingAdobeSign
    {
        
    }
}
