using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Settings.BusinessObjects;

namespace Ixledor.Itris.BusinessObjects.UserPreferences
{
    /// <summary>
    /// Empty DataContract base so that user preference types share change notification and the
    /// preferences interface.
    /// </summary>
    [DataContract]
    public class BaseUserPreferences : BasePropertyChangedObject, IBaseUserPreferences
    {
    }
}
