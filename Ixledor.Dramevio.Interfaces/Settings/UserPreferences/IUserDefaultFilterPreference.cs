using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserDefaultFilterPreference : IBasePropertyChangedObject
    {
            IScheduledCallsFilterSettings ScheduledCalls { get; }
}
}
