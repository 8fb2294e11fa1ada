using System;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessObjects
{
    public interface IUserLivePlacementsFilterSetting
    {
        event EventHandler Changed;
    }
}
