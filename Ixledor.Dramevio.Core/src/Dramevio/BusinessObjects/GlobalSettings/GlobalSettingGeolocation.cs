/*
 * Data-contract object holding one nullable last-sync timestamp, calling the inherited OnChanged
 * only when an assignment really changes it.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContract]
    public class GlobalSettingGeoLocation : BasePropertyChangedObject, IGlobalSettingGeoLocation
    {
        private DateTime? _lastSyncDateTime;

        /// <summary>
        /// The explicit name keeps the serialized key fixed if the property is renamed.
        /// </summary>
        [DataMember(Name = "LastSyncDateTime")]
        public DateTime? LastSyncDateTime
        {
            get { return _lastSyncDateTime; }
            set
            {
                // Two nulls compare equal, so reassigning the same value, null included, skips
                // OnChanged.
                if (_lastSyncDateTime == value)
                {
                    return;
                }
                _lastSyncDateTime = value;
                OnChanged();
            }
        }
    }
}
