/*
 * Holds the marketing-consent part of a search and turns it into per-channel codes for email, CV,
 * post and SMS. A single flag selects between two modes. In the current-state mode, the four
 * nullable Has*Marketing flags give each channel's code directly. In the expiry-date mode, one
 * OptStatus and a consent date range apply to the channels picked by the Check*Consent flags, or
 * to all four when none is picked. The ShouldSerialize methods write only those members of the
 * active mode that differ from their defaults, and the Check* read-only properties return null for
 * members of the inactive mode.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Class of search marketing parameters.
	/// </summary>
	[DataContract]
	public class SearchMarketingParameters : BaseSearchNotifyParameter, ISearchMarketingParameters
	{
		/// <summary>
		/// Null means the channel is unset: its code becomes 3 in current-state mode, and it is
		/// left out of serialization.
		/// </summary>
		private bool? _hasEmailMarketing;
		private bool? _hasCvMarketing;
		private bool? _hasPostMarketing;
		private bool? _hasSmsMarketing;

		/// <summary>
		/// Mode switch read by most derived members: false selects the Has*Marketing flags, and
		/// true selects OptStatus, the dates and the Check*Consent flags.
		/// </summary>
		private bool _checkConsentExpiryDate;
		private ConsentOptType _optStatus;
		private DateTime _consentFromDate;
		private DateTime _consentToDate;

		/// <summary>
		/// Channel selectors that matter only in expiry-date mode; see AllUnchecked for the case
		/// where none is set.
		/// </summary>
		private bool _checkEmailConsent;
		private bool _checkSmsConsent;
		private bool _checkPostalConsent;
		private bool _checkCvMarketingConsent;

		/// <summary>
		/// Constructor of marketing parameter.
		/// </summary>
		public SearchMarketingParameters()
		{
			// These defaults are the values the ShouldSerialize methods treat as empty, so a new
			// instance writes only ConsentCurrentState among the members here.
			_hasEmailMarketing = null;
			_hasCvMarketing = null;
			_hasPostMarketing = null;
			_hasSmsMarketing = null;
			
			_checkConsentExpiryDate = false;
			_optStatus = ConsentOptType.Default;
			// Today is read when the object is built, but ShouldSerializeConsentFromDate compares
			// with Today when it runs, so an instance built on one day and serialized on a later
			// day writes its unchanged default dates.
			_consentFromDate = DateTime.Today;
			_consentToDate = DateTime.Today;
		}

		/// <summary>
		/// Email marketing flag.
		/// </summary>
		[DataMember(Name = "HasEmailMarketing")]
		public bool? HasEmailMarketing
		{
			get { return _hasEmailMarketing; }
			// Unlike the Check* and date setters, this one raises the notice even when the value
			// does not change.
			set
			{
				_hasEmailMarketing = value;
				base.OnPropertyChanged("HasEmailMarketing");
			}

		}

		/// <summary>
		/// Cv marketing flag.
		/// </summary>
		[DataMember(Name = "HasCvMarketing")]
		public bool? HasCvMarketing
		{
			get { return _hasCvMarketing; }
			set
			{
				_hasCvMarketing = value;
				base.OnPropertyChanged("HasCvMarketing");
			}

		}

		/// <summary>
		/// Post marketing flag.
		/// </summary>
		[DataMember(Name = "HasPostMarketing")]
		public bool? HasPostMarketing
		{
			get { return _hasPostMarketing; }
			set
			{
				_hasPostMarketing = value;
				base.OnPropertyChanged("HasPostMarketing");
			}

		}

		/// <summary>
		/// Sms marketing flag.
		/// </summary>
		[DataMember(Name = "HasSmsMarketing")]
		public bool? HasSmsMarketing
		{
			get { return _hasSmsMarketing; }
			set
			{
				_hasSmsMarketing = value;
				base.OnPropertyChanged("HasSmsMarketing");
			}

		}

		/// <summary>
		/// This property and ConsentExpiryDate are two views of one flag. The ConsentExpiryDate
		/// setter acts only when set to true, while this setter applies either value; they switch
		/// like a pair of radio buttons, and both names raise a change notice on each switch.
		/// </summary>
		[DataMember(Name = "ConsentCurrentState")]
		public bool ConsentCurrentState
		{
			get { return !_checkConsentExpiryDate; }
			set
			{
				// Trace: with the flag false the getter reads true. Assigning false matches the
				// flag, so the flag turns true and both notices fire, while assigning true matches
				// nothing and is a no-op.
				if (value == _checkConsentExpiryDate)
				{
					_checkConsentExpiryDate = !value;

					OnPropertyChanged("ConsentCurrentState");
					OnPropertyChanged("ConsentExpiryDate");
				}
			}
		}

		/// <summary>
		/// Carries no DataMember attribute, so under the data contract the flag travels only as
		/// ConsentCurrentState.
		/// </summary>
		public bool ConsentExpiryDate
		{
			get { return _checkConsentExpiryDate; }
			set
			{
				if (value && !_checkConsentExpiryDate)
				{
					_checkConsentExpiryDate = true;

					OnPropertyChanged("ConsentExpiryDate");
					OnPropertyChanged("ConsentCurrentState");
				}
			}
		}

		/// <summary>
		/// Gets or sets the opt status.
		/// </summary>
		/// <value>The opt status.</value>
		[DataMember(Name = "OptStatus")]
		public ConsentOptType OptStatus
		{
			get { return _optStatus; }
			set
			{
				// Returning early keeps listeners from getting a notice for an unchanged value;
				// the date and Check* setters below follow the same rule.
				if (_optStatus == value)
				{
					return;
				}

				_optStatus = value;
				base.OnPropertyChanged("OptStatus");
			}
		}

		/// <summary>
		/// Gets or sets the consent date from.
		/// </summary>
		[DataMember(Name = "ConsentFromDate")]
		public DateTime ConsentFromDate
		{
			get { return _consentFromDate; }
			set
			{
				if (value == _consentFromDate)
				{
					return;
				}

				_consentFromDate = value;
				base.OnPropertyChanged("ConsentFromDate");
			}
		}

		/// <summary>
		/// Gets or sets the consent date to.
		/// </summary>
		[DataMember(Name = "ConsentToDate")]
		public DateTime ConsentToDate
		{
			get { return _consentToDate; }
			set
			{
				if (value == _consentToDate)
				{
					return;
				}

				_consentToDate = value;
				base.OnPropertyChanged("ConsentToDate");
			}
		}

		[DataMember(Name = "CheckEmailConsent")]
		public bool CheckEmailConsent
		{
			get { return _checkEmailConsent; }
			set
			{
				if (value == _checkEmailConsent)
				{
					return;
				}

				_checkEmailConsent = value;
				base.OnPropertyChanged("CheckEmailConsent");
			}	
		}

		[DataMember(Name = "CheckSmsConsent")]
		public bool CheckSmsConsent
		{
			get { return _checkSmsConsent; }
			set
			{
				if (value == _checkSmsConsent)
				{
					return;
				}

				_checkSmsConsent = value;
				base.OnPropertyChanged("CheckSmsConsent");
			}
		}

		[DataMember(Name = "CheckPostalConsent")]
		public bool CheckPostalConsent
		{
			get { return _checkPostalConsent; }
			set
			{
				if (value == _checkPostalConsent)
				{
					return;
				}

				_checkPostalConsent = value;
				base.OnPropertyChanged("CheckPostalConsent");
			}
		}

		[DataMember(Name = "CheckCvMarketingConsent")]
		public bool CheckCvMarketingConsent
		{
			get { return _checkCvMarketingConsent; }
			set
			{
				if (value == _checkCvMarketingConsent)
				{
					return;
				}

				_checkCvMarketingConsent = value;
				base.OnPropertyChanged("CheckCvMarketingConsent");
			}
		}

		/// <summary>
		/// Per-channel flags are written only in current-state mode and only when set; the
		/// expiry-mode members below use the opposite test of the flag.
		/// </summary>
		public bool ShouldSerializeHasEmailMarketing()
		{
			return !_checkConsentExpiryDate && HasEmailMarketing != null;
		}

		public bool ShouldSerializeHasCvMarketing()
		{
			return !_checkConsentExpiryDate && HasCvMarketing != null;
		}

		public bool ShouldSerializeHasPostMarketing()
		{
			return !_checkConsentExpiryDate && HasPostMarketing != null;
		}

		public bool ShouldSerializeHasSmsMarketing()
		{
			return !_checkConsentExpiryDate && HasSmsMarketing != null;
		}

		/// <summary>
		/// Always written, since it is the member that records which mode the others belong to.
		/// </summary>
		public bool ShouldSerializeConsentCurrentState()
		{
			return true;
		}

		public bool ShouldSerializeOptStatus()
		{
			return _checkConsentExpiryDate && OptStatus != ConsentOptType.Default;
		}

		public bool ShouldSerializeConsentFromDate()
		{
			// A date equal to today's date at serialization time counts as the default and is left
			// out.
			return _checkConsentExpiryDate && _consentFromDate != DateTime.Today;
		}

		public bool ShouldSerializeConsentToDate()
		{
			return _checkConsentExpiryDate && _consentToDate != DateTime.Today;
		}

		public bool ShouldSerializeCheckEmailConsent()
		{
			return _checkConsentExpiryDate && _checkEmailConsent;
		}

		public bool ShouldSerializeCheckSmsConsent()
		{
			return _checkConsentExpiryDate && _checkSmsConsent;
		}

		public bool ShouldSerializeCheckPostalConsent()
		{
			return _checkConsentExpiryDate && _checkPostalConsent;
		}

		public bool ShouldSerializeCheckCvMarketingConsent()
		{
			return _checkConsentExpiryDate && _checkCvMarketingConsent;
		}

		/// <summary>
		/// Maps true to 1, false to 2 and null to 3, so it never returns null despite its int?
		/// type.
		/// </summary>
		private int? GetConsentOptionValue(bool? optValue)
		{
			if (optValue.HasValue)
			{
				return optValue.Value ? 1 : 2;
			}
			return 3;
		}

		/// <summary>
		/// OptIn gives 1, OptOut gives 2, and Default or any other value gives 3, the same scale as
		/// the bool overload, so both modes yield codes on one scale.
		/// </summary>
		private int? GetConsentOptionValue()
		{
			switch (OptStatus)
			{
				case ConsentOptType.OptIn:
					return 1;

				case ConsentOptType.OptOut:
					return 2;

				default:
					return 3;
			}
		}

		/// <summary>
		/// True when no channel is picked, which the Check*MarketingValue getters treat as picking
		/// all four.
		/// </summary>
		private bool AllUnchecked
		{
			get
			{
				return !_checkEmailConsent && !_checkSmsConsent &&
					!_checkPostalConsent && !_checkCvMarketingConsent;
			}
		}

		/// <summary>
		/// Example in expiry-date mode with OptStatus OptIn: if only CheckSmsConsent is set, this
		/// returns null while CheckSmsMarketingValue returns 1; if none is set, all four return 1.
		/// In current-state mode it returns the code for HasEmailMarketing.
		/// </summary>
		public int? CheckEmailMarketingValue
		{
			get
			{
				if (_checkConsentExpiryDate)
				{
					return (_checkEmailConsent || AllUnchecked) ? GetConsentOptionValue() : null;
				}
				else
				{
					return GetConsentOptionValue(HasEmailMarketing);
				}
			}
		}

		public int? CheckCvMarketingValue
		{
			get
			{
				if (_checkConsentExpiryDate)
				{
					return (_checkCvMarketingConsent || AllUnchecked) ? GetConsentOptionValue() : null;
				}
				else
				{
					return GetConsentOptionValue(HasCvMarketing);
				}
			}
		}

		public int? CheckPostMarketingValue
		{
			get
			{
				if (_checkConsentExpiryDate)
				{
					return (_checkPostalConsent || AllUnchecked) ? GetConsentOptionValue() : null;
				}
				else
				{
					return GetConsentOptionValue(HasPostMarketing);
				}
			}
		}

		public int? CheckSmsMarketingValue
		{
			get
			{
				if (_checkConsentExpiryDate)
				{
					return (_checkSmsConsent || AllUnchecked) ? GetConsentOptionValue() : null;
				}
				else
				{
					return GetConsentOptionValue(HasSmsMarketing);
				}
			}
		}

		/// <summary>
		/// Dates are exposed only in expiry-date mode and are null otherwise, following the same
		/// mode rule as the code getters.
		/// </summary>
		public DateTime? CheckConsentFromDate
		{
			get { return _checkConsentExpiryDate ? ConsentFromDate : null; }
		}

		public DateTime? CheckConsentToDate
		{
			get { return _checkConsentExpiryDate ? ConsentToDate : null; }
		}

		/// <summary>
		/// Expiry-date mode counts as a value by itself, even with OptStatus Default and no channel
		/// picked; in current-state mode at least one channel flag must be set.
		/// </summary>
		public bool HasValue
		{
			get
			{
				return ConsentExpiryDate ||
				       HasEmailMarketing != null ||
				       HasCvMarketing != null ||
				       HasPostMarketing != null ||
				       HasSmsMarketing != null;
			}
		}

		/// <summary>
		/// Returns the mode flag wrapped as bool?, so it is never null.
		/// </summary>
		public bool? AndOrOption
		{
			get { return _checkConsentExpiryDate; }
		}
	}
}
