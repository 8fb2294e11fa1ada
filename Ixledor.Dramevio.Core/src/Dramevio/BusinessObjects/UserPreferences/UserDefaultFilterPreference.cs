/*
 * Holds the scheduled-call filter defaults, reached through the concrete property or through the
 * interface.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserDefaultFilterPreference : BaseUserPreferences, IUserDefaultFilterPreference
    {
        private ScheduledCallsFilterSettings _scheduledCalls;

        [DataMember(Name = "ScheduledCalls")]
        public ScheduledCallsFilterSettings ScheduledCalls
        {
            // The first read builds the object through CreatePropertyChangedObject and caches it
            // in the field.
            get => _scheduledCalls ?? (_scheduledCalls = CreatePropertyChangedObject<ScheduledCallsFilterSettings>(_scheduledCalls));
            // Stores what CreatePropertyChangedObject returns for the old and new objects, not
            // value itself.
            set => _scheduledCalls =  CreatePropertyChangedObject<ScheduledCallsFilterSettings>(_scheduledCalls, value);
        }

        IScheduledCallsFilterSettings IUserDefaultFilterPreference.ScheduledCalls => ScheduledCalls;
    }
}
