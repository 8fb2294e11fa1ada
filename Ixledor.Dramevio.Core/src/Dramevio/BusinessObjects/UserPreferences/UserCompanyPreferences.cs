/*
 * Stores two org chart display flags on a data contract whose serialized member names are fixed by
 * the DataMember attributes. Each setter stores a new value and calls the base class's OnChanged
 * only when the value differs, so assigning the current value again does nothing.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserCompanyPreferences : BaseUserPreferences, IUserCompanyPreferences
    {
        private bool _orgChartShowPartiallyOrphaned;
        private bool _orgChartShowSmallCardSize;
        /// <summary>
        /// New instances show partially orphaned entries by default, while the small card size flag
        /// starts false.
        /// </summary>
        public UserCompanyPreferences()
        {
            _orgChartShowPartiallyOrphaned = true;
        }

        [DataMember(Name = "OrgChartShowPartiallyOrphaned")]
        public bool OrgChartShowPartiallyOrphaned
        {
            get => _orgChartShowPartiallyOrphaned;
            set
            {
                if (_orgChartShowPartiallyOrphaned == value) return;

                _orgChartShowPartiallyOrphaned = value;
                OnChanged();
            }
        }

        [DataMember(Name = "OrgChartShowSmallCardSize")]
        public bool OrgChartShowSmallCardSize
        {
            get => _orgChartShowSmallCardSize;
            set
            {
                if (_orgChartShowSmallCardSize == value) return;

                _orgChartShowSmallCardSize = value;
                OnChanged();
            }
        }
    }
}
