using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Interfaces.Settings.UserPreferences;

namespace Ixledor.Itris.BusinessObjects.UserPreferences
{
    /// <summary>
    /// Not a DataContract, so none of these properties carry DataMember names.
    /// </summary>
    public class UserDashboardWidgetConfig : IUserDashboardWidgetConfig
    {
        public int DisplayIndex { get; set; }
        public UserDashboardType DashboardType { get; set; }
        public bool IsExclude { get; set; }
        public bool HideIfNoData { get; set; }
        public UserDashboardActivityWidgetViewType DefaultView { get; set; }
    }
}
