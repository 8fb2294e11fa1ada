using System;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessObjects
{
    public interface IUserLiveJobsFilterSetting
    {
        event EventHandler Changed;
    }
}
