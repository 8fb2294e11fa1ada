using System;
using System.Runtime.Serialization;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Settings;

namespace Ixledor.Itris.BusinessObjects
{
	public class ItrisLicenseMetadata: BaseComplexSetting<GlobalSettingId>, IItrisLicenseMetadata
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
				OnChanged(GlobalSettingId.LicenseMetadata);
			}
		}
	}
}
