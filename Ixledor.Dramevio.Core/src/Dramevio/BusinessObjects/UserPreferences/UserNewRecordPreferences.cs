using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserNewRecordPreferences : BaseUserPreferences, IUserNewRecordPreferences
    {
        private int? _defaultAccessGroupId;

        /// <summary>
        /// The access group given to new records; null leaves it to the user's primary group.
        /// </summary>
        [DataMember(Name = "DefaultAccessGroupId")]
        public int? DefaultAccessGroupId
        {
            get => _defaultAccessGroupId;
            set
            {
                if (_defaultAccessGroupId == value) return;

                _defaultAccessGroupId = value;
                OnChanged();
            }
        }
    }
}
