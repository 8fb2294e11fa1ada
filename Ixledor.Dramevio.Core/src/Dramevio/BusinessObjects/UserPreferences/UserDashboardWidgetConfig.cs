/*
 * Plain settings record for one dashboard widget: its position, type, default view and visibility
 * flags, with no change notification or data contract attributes.
 */
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    public class UserDashboardWidgetConfig : IUserDashboardWidgetConfig
    {
        public int DisplayIndex { get; set; }
        public UserDashboardType DashboardType { get; set; }
        public bool IsExclude { get; set; }
        public bool HideIfNoData { get; set; }
        public UserDashboardActivityWidgetViewType DefaultView { get; set; }
    }
}
