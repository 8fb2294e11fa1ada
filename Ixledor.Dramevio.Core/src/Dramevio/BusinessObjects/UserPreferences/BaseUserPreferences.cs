/*
 * Empty data contract base for user preference types; every member comes from
 * BasePropertyChangedObject.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class BaseUserPreferences : BasePropertyChangedObject, IBaseUserPreferences
    {
    }
}
