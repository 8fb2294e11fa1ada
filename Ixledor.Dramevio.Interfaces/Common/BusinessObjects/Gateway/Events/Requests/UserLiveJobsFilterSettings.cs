using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.Gateway.Events.Requests
{
    /// <summary>
    /// The user's filter of the live jobs list, kept as a user setting; Changed tells the owner to
    /// store it again.
    /// </summary>
    [DataContract]
    public class UserLiveJobsFilterSettings : IUserLiveJobsFilterSetting
    {
        public event EventHandler Changed;

        public void OnChanged(EventArgs e)
        {
            Changed?.Invoke(this, e);
        }
    }
}
