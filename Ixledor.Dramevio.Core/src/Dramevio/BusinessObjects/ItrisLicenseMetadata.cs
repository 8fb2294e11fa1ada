/*
 * Stores one DateTime as a complex global setting and raises a LicenseMetadata change whenever a
 * different value is assigned.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class DramevioLicenseMetadata: BaseComplexSetting<GlobalSettingId>, IDramevioLicenseMetadata
	{
		private DateTime _lastRetrieved;
		[DataMember(Name = ("lastretrieved"))]
		public DateTime LastRetrieved {
			get => _lastRetrieved;
			set {
				// Setting the same time does not raise a change.
				if (_lastRetrieved == value){
					return;
				}
				_lastRetrieved = value;
				// Raised after the field is updated, so listeners reading LastRetrieved see the
				// new time.
				OnChanged(GlobalSettingId.LicenseMetadata);
			}
		}
	}
}
