/*
 * Holds the pay part of a search: an amount range, a currency, two pay intervals, a search-value
 * option and a no-payment flag. PayFrom and PayTo each keep a decimal and a formatted string in
 * step, and the HasPayFrom and HasPayTo flags clear the amount when turned off. The Search*
 * read-only properties derive the values a search uses, and all of them return null when
 * HasNoPayment is set or PaymentOption is Unspecified. The ShouldSerialize methods leave out
 * members at their defaults, and leave out amounts, PayInterval and currency once HasNoPayment is
 * set.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Search payment parameters.
	/// </summary>
	[DataContract]
	public class SearchPaymentParameters : BaseSearchNotifyParameter, ISearchPaymentParameters
	{
		private decimal? _payFrom;
		private decimal? _payTo;
		private string _payFromString;
		private string _payToString;
		private bool _hasPayFrom;
		private bool _hasPayTo;
		private ChargePaymentInterval? _basePayInterval;
		private ChargePaymentInterval? _payInterval;
		private bool _hasNoPayment;

		/// <summary>
		/// Constructor
		/// </summary>
		public SearchPaymentParameters() : base()
		{
			// Year and Exact are the defaults the ShouldSerialize methods omit. Assigning null to
			// PayFrom and PayTo on a new instance changes nothing, because their setters act only
			// on a different value.
			BasePayInterval = ChargePaymentInterval.Year;
			PaymentOption = SearchValueType.Exact;

			PayFrom = null;
			PayTo = null;
			PayCurrencyId = null;
		}

		/// <summary>
		/// Gets or sets the pay from.
		/// </summary>
		[DataMember(Name = "PayFrom")]
		public decimal? PayFrom
		{
			get { return _payFrom; }
			set
			{
				if (_payFrom != value)
				{
					_payFrom = value;
					// Example: 1234.5 becomes "1234.50" and 0.5 becomes "0.50"; the mask keeps at
					// least one integer digit and exactly two decimals.
					_payFromString = value.HasValue ? value.Value.ToString("#0.00") : null;
					// Setting null goes through HasPayFrom = false, which sets PayFromString to
					// null and so raises its notice; setting a number raises only the HasPayFrom
					// notice.
					HasPayFrom = _payFrom.HasValue;
				}
			}
		}

		public string PayFromString
		{
			get { return _payFromString; }
			set
			{
				_payFromString = value;
				if (value == null)
				{
					_payFrom = null;
				}
				else
				{
					decimal decimalValue;
					// TryParse uses the current culture. Text that fails to parse is kept as the
					// string while the previous decimal stays, and HasPayFrom is not changed here.
					if (decimal.TryParse(value, out decimalValue))
					{
						_payFrom = decimalValue;
					}
				}

				OnPropertyChanged("PayFromString");
			}
		}

		/// <summary>
		/// Gets or sets the pay to.
		/// </summary>
		[DataMember(Name = "PayTo")]
		public decimal? PayTo
		{
			get { return _payTo; }
			set
			{
				if (_payTo != value)
				{
					_payTo = value;
					_payToString = value.HasValue ? value.Value.ToString("#0.00") : null;
					HasPayTo = _payTo.HasValue;
				}
			}
		}

		public string PayToString
		{
			get { return _payToString; }
			set
			{
				_payToString = value;
				if (value == null)
				{
					_payTo = null;
				}
				else
				{
					decimal decimalValue;
					if (decimal.TryParse(value, out decimalValue))
					{
						_payTo = decimalValue;
					}
				}

				OnPropertyChanged("PayToString");
			}
		}

		/// <summary>
		/// Gets or sets the base pay interval.
		/// </summary>
		[DataMember(Name = "BasePayInterval")]
		public ChargePaymentInterval? BasePayInterval
		{
			get { return _basePayInterval; }
			set
			{
				_basePayInterval = value;
				OnPropertyChanged("BasePayInterval");
			}
		}

		/// <summary>
		/// Gets or sets the pay interval.
		/// </summary>
		[DataMember(Name = "PayInterval")]
		public ChargePaymentInterval? PayInterval
		{
			get { return _payInterval; }
			set
			{
				_payInterval = value;
				OnPropertyChanged("PayInterval");
			}
		}

		/// <summary>
		/// Gets or sets the pay currency id.
		/// </summary>
		[DataMember(Name = "PayCurrencyId")]
		public int? PayCurrencyId { get; set; }

		/// <summary>
		/// Payment option range or exact or more value
		/// </summary>
		[DataMember(Name = "PaymentOption")]
		public SearchValueType PaymentOption { get; set; }
		
		/// <summary>
		/// Gets or sets the has no payment.
		/// </summary>
		[DataMember(Name = "HasNoPayment")]
		public bool HasNoPayment
		{
			get { return _hasNoPayment; }
			set
			{
				_hasNoPayment = value;
				OnPropertyChanged("HasNoPayment");
			}
		}

		public bool HasPayFrom
		{
			get { return _hasPayFrom; }
			set
			{
				_hasPayFrom = value;
				// Turning the flag off clears the string and, through that setter, the decimal as
				// well.
				if (!value) PayFromString = null;
				OnPropertyChanged("HasPayFrom");
			}
		}

		public bool HasPayTo
		{
			get { return _hasPayTo; }
			set
			{
				_hasPayTo = value;
				if (!value) PayToString = null;
				OnPropertyChanged("HasPayTo");
			}
		}

		/// <summary>
		/// Flag indicates whether the parameters has value
		/// </summary>
		public bool HasValue
		{
			get
			{
                // Any one of these makes the parameters count as set. A currency id of 0 does not
                // count, but a NoCost base interval paired with a PayInterval does, even without
                // amounts.
                if (HasNoPayment) return true;

                if (PaymentOption == SearchValueType.Unspecified) return true;
				
                if (BasePayInterval == ChargePaymentInterval.NoCost && PayInterval != null) return true;
				
                return _payTo != null || _payFrom != null || (PayCurrencyId != null && PayCurrencyId > 0);
			}
		}

		/// <summary>
		/// Pay to property used in searching
		/// </summary>
		public decimal? SearchPayTo
		{
			get
			{
				if (HasNoPayment || PaymentOption == SearchValueType.Unspecified)
				{
					return null;
				}
				
				return PayTo;
			}
		}

		/// <summary>
		/// Pay from property used in searching
		/// </summary>
		public decimal? SearchPayFrom
		{
			get
			{
				if (HasNoPayment || PaymentOption == SearchValueType.Unspecified)
				{
					return null;
				}

				return PayFrom;
			}
		}

		/// <summary>
		/// Pay interval used in searching
		/// </summary>
		public ChargePaymentInterval? SearchPayInterval
		{
			get
			{
				if (HasNoPayment)
				{
					return null;
				}

				if (PaymentOption == SearchValueType.Unspecified)
				{
					return null;
				}

				// With a NoCost base, PayInterval is returned as it stands, possibly null.
				// Otherwise the base interval is used only when an amount flag or a currency is
				// present, and here a currency id of 0 counts because only null is tested.
				if (BasePayInterval == ChargePaymentInterval.NoCost)
				{
					return PayInterval;
				}
				
                if (HasPayFrom || HasPayTo || PayCurrencyId != null)
				{
					return BasePayInterval;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets Pay Currency Id.
		/// </summary>
		public int? SearchPayCurrencyId
		{
			get
            {
                // When PayCurrencyId is null, both branches yield null, so in effect this is
                // PayCurrencyId unless HasNoPayment is set or the option is Unspecified.
                return (!HasNoPayment && PaymentOption != SearchValueType.Unspecified &&
                        (PayFrom != null || PayTo != null || PayCurrencyId != null)) ? PayCurrencyId : null;
			}
		}

        public string PayFromCurrencyValue
		{
			get
			{
				// Formatting is delegated to CurrencyHelper with the chosen currency; the result
				// is null when no amount is stored.
				return PayFrom != null ? CurrencyHelper.GetFormattedCurrencyString(PayCurrencyId, PayFrom.Value, true , true) : null;
			}
		}

		public string PayToCurrencyValue
		{
			get
			{
				return PayTo != null ? CurrencyHelper.GetFormattedCurrencyString(PayCurrencyId, PayTo.Value, true, true) : null;
			}
		}

		/// <summary>
		/// The Currency Name
		/// </summary>
		public string CurrencyName
		{
			get { return CurrencyHelper.GetCurrencyName(PayCurrencyId); }
		}

		public bool ShouldSerializeHasNoPayment()
		{
			return HasNoPayment;
		}

		public bool ShouldSerializePayFrom()
		{
			return !HasNoPayment && PayFrom != null;
		}

		public bool ShouldSerializePayTo()
		{
			return !HasNoPayment && PayTo != null;
		}

		public bool ShouldSerializeBasePayInterval()
		{
			// Year is the constructor default, so it is left out; this test ignores HasNoPayment,
			// unlike the PayInterval test below.
			return BasePayInterval != null && BasePayInterval != ChargePaymentInterval.Year;
		}

		public bool ShouldSerializePayInterval()
		{
			return !HasNoPayment && PayInterval != null && PayInterval != ChargePaymentInterval.Year;
		}

		public bool ShouldSerializePayCurrencyId()
		{
            // Ids of 0 or less are treated as no currency and left out.
            return !HasNoPayment && PayCurrencyId != null && PayCurrencyId > 0;
		}

		public bool ShouldSerializePaymentOption()
		{
			return PaymentOption != SearchValueType.Exact;
		}

		/// <summary>
		/// Builds the value of the string.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		private string BuildValueString(decimal? value)
		{
			string formatMask = CurrencyHelper.CurrencyFormatMaskById(PayCurrencyId);

			if (value == null)
			{
				return null;
			}

			return value.Value.ToString(formatMask);
		}
	}
}
