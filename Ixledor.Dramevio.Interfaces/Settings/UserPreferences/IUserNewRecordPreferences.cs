using System;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserNewRecordPreferences
    {
            /// <summary>
        /// The access group given to new records; null leaves it to the user's primary group.
        /// </summary>
        int? DefaultAccessGroupId { get; set; }
}
}
