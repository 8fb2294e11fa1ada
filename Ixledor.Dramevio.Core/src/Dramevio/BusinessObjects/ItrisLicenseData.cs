/*
 * Stores the license text and its signature as a serializable global setting, and parses the
 * license JSON into license lines on demand. A new value for either string reruns Verify, then
 * raises a LicenseData change; assigning the same value does neither. LicenseState stays Unknown
 * until both strings are non-empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Licensing;
using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class DramevioLicenseData: BaseComplexSetting<GlobalSettingId>, IDramevioLicenseData
	{
		private string _signature;
		[DataMember(Name = ("signature"))]
		public string Signature {
			get => _signature;
			set {
				if (_signature == value){
					return;
				}
				_signature = value;
				Verify();
				OnChanged(GlobalSettingId.LicenseData);
			}
		}

		private string _license;
		[DataMember(Name = ("license"))]
		public string License {
			get => _license;
			set {
				if (_license == value){
					return;
				}
				_license = value;
				Verify();
				OnChanged(GlobalSettingId.LicenseData);
			}
		}

		/// <summary>
		/// Field to Indicate the valid state of the license
		/// </summary>
		private LicenseState _licenseState = LicenseState.Unknown;
		
		public IEnumerable<IDramevioLicense> LicenseLines
		{
			get
			{				
				if (License == null) {
					return null;
				}
				// Parsed afresh on every read; nothing is cached.
				var licenseFile = JsonConvertHelper.Deserialise<DramevioLicenseFile>(License, false);
				//the api returns an old format, if this is the case return an empty IEnumerable
				if (licenseFile == null) {
					// If deserialising yields null, an empty list is returned, so a null result
					// means only that License is unset.
					IEnumerable<IDramevioLicense> returnable = new List<IDramevioLicense>();
					return returnable;
				}

				return licenseFile.Licenses;
			}
		}

		public LicenseState LicenseState => _licenseState;

		private void Verify()
		{
			if (string.IsNullOrEmpty(_signature) || string.IsNullOrEmpty(_license))
			{
				// The early return keeps the previous state, so clearing one string leaves the
				// last verdict in place.
				return;
			}
			
			_licenseState = LicenseHelper.VerifyLicense(_signature, _license) ? LicenseState.Verified : LicenseState.Unverified;
		}

	}
}
