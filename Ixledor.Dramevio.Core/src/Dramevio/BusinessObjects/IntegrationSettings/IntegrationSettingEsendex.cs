/*
 * Settings type with no members of its own beyond the base class and interface.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    public class IntegrationSettingEsendex : BasePropertyChangedObject, IIntegrationSettingEsendex
    {
    }
}
