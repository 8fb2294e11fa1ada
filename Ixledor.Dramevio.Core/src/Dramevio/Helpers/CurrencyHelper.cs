using System;
using System.Globalization;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.Helpers
{
	/// <summary>
	/// This class provides helper functions to assist in resoving and displaying currencies.
	/// </summary>
	public static class CurrencyHelper
	{
        /// <summary>
        /// Displays a number in short format, converting for example 4,329,341 to 4.3m
	    /// </summary>
	    /// <param name="value"></param>
	    /// <returns></returns>
        public static string DecimalToShortString(decimal? value)
        {
            // A null value gives null rather than an empty string, so callers can tell "no value"
            // apart from zero.
            if (value == null)
                return null;

	        var num = value.GetValueOrDefault();

            var absolutevalue = Math.Abs(num);

            // Values below 1000 are rounded to whole units with no suffix, for example 999.6 shows
            // as "1000".
            if (absolutevalue < 1000)
                return String.Format("{0:0}", num);

            // Each comma before the point in the format scales the value down by a thousand. The
            // subtraction cancels the round-half-up of the format so the value is truncated, for
            // example 4,390 minus 50 gives 4,340, which shows as "4.3k" rather than "4.4k".
            if (absolutevalue < 100000)
                return String.Format("{0:#,.#}k", (num - 50));

            // The offset is half of the last kept digit. With no decimals in thousands that is
            // 500, for example 125,700 shows as "125k".
            if (absolutevalue < 1000000)
                return String.Format("{0:#,.}k", (num - 500));

            // Two decimals in millions use an offset of 5000, for example 4,329,341 shows as
            // "4.32m".
            if (absolutevalue < 10000000)
                return String.Format("{0:#,,.##}m", (num - 5000));

            if (absolutevalue < 100000000)
                return String.Format("{0:#,,.#}m", (num - 50000));

            if (absolutevalue < 1000000000)
                return String.Format("{0:#,,.}m", (num - 500000));

            // Anything of a billion or more uses two decimals in billions. There is no larger
            // suffix, so a trillion shows as "1000b".
            return String.Format("{0:#,,,.##}b", (num - 5000000));
        }

        /// <summary>
        /// The rate is relative to the master currency. GetExchangeRateValue divides by the source
        /// rate and multiplies by the target rate.
        /// </summary>
        private static decimal GetRateToMaster(int currencyId)
        {
            return CurrencyHelper.HistoryManager.GetExchangeRate(currencyId);
        }

        private static ICurrencyExchangeRateHistoryManager _historyManager;
        private static ICurrencyExchangeRateHistoryManager HistoryManager
        {
            get
            {
                // The manager is resolved once on first use and then cached for the life of the
                // process.
                return _historyManager ?? (_historyManager = IoC.Resolve<ICurrencyExchangeRateHistoryManager>());
            }
        }

        /// <summary>
		/// Gets the default system currency - or null if the system default currency is not set
		/// </summary>
		public static ICurrency DefaultCurrency
		{
			get
			{
				int? defaultCurrencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
				// An id of zero is treated the same as an unset setting.
				if ((!defaultCurrencyId.HasValue) || (defaultCurrencyId.Value == 0))
					return null;

				ICurrencyManager currencyManager = IoC.Resolve<ICurrencyManager>();
				return currencyManager.ItemById(defaultCurrencyId);
			}
		}

		/// <summary>
		///  Gets the global default currency - or the master currency if no default currency has been selected
		/// </summary>
		public static ICurrency GlobalDefaultCurrency
		{
			get
			{
			    var currencyManager = IoC.Resolve<ICurrencyManager>();
			    return currencyManager.DefaultCurrency ?? currencyManager.MasterCurrency;				
			}
		}

        /// <summary>
        ///  Gets the value using a conversion rate from one currency to another
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromCurrencyId"></param>
        /// <param name="toCurrencyId"></param>
        public static decimal GetExchangeRateValue(decimal value, int fromCurrencyId, int toCurrencyId)
        {
            // A zero value returns early, so no rate lookup is made for it.
            if (value == 0)
                return 0;

            var fromCurrencyRateToMaster = GetRateToMaster(fromCurrencyId);
            // A zero source rate would cause a division by zero, so the result is 0 instead of an
            // exception.
            if (fromCurrencyRateToMaster == 0)
                return 0;

            var toCurrencyRateToMaster = GetRateToMaster(toCurrencyId);
            // The value is converted through the master currency. For example, 100 at a source
            // rate of 2 and a target rate of 3 gives 100 / 2 * 3 = 150. A target rate of 0 yields
            // 0.
            value = value/fromCurrencyRateToMaster*toCurrencyRateToMaster;

            return value;
        }

		/// <summary>
		/// Calculates Payment currency and charge currency conversions using exchange rates and a percentage used on tasks - all values are in money not rate/hour or per/day
		/// </summary>
        public static bool CalculatePayChargeValues(WorkType workType, int chargeCurrencyId, int paymentCurrencyId, int requiredCurrencyId, ChargePaymentInterval chargeInterval,
                                    decimal charge, decimal payment, out decimal percentage, out decimal convertedCharge, out decimal convertedPayment)
		{
			// The out values are zero on every path, including when the method returns false.
			percentage = default(decimal);
			convertedCharge = default(decimal);
			convertedPayment = default(decimal);

			// Unknown types or intervals, or a zero currency id, return false. The required
			// currency id is not checked here.
			if ((workType == WorkType.Unknown) || (chargeCurrencyId == 0) || (paymentCurrencyId == 0) || (chargeInterval == ChargePaymentInterval.Unknown))
				return false;

			switch (workType)
			{
				case WorkType.Agent:
					switch (chargeInterval)
					{
						// In percent mode, charge holds the fee percentage rather than an amount.
						// For example, a payment of 1000 with a charge of 15 gives a fee of 150,
						// and convertedCharge stays at 0.
						case ChargePaymentInterval.Percent:
							// The agency sets the amount of service fee % they will invoice the client based on the payments made to the freelancer
							convertedPayment = (charge == 0) ? 0 : GetExchangeRateValue(payment, paymentCurrencyId, requiredCurrencyId)*(charge/100);
							percentage = charge;
					        break;

                        case ChargePaymentInterval.Different:
							// The agency bills the client a stipend and the freelancer a separate amount
							convertedCharge = GetExchangeRateValue(charge, chargeCurrencyId, requiredCurrencyId);
							convertedPayment = GetExchangeRateValue(payment, paymentCurrencyId, requiredCurrencyId);
							// The percentage is the charge as a share of the payment, for example
							// a charge of 200 against a payment of 1000 gives 20.
							percentage = (convertedCharge == 0 || convertedPayment == 0) ? 0 : 100 / (convertedPayment / convertedCharge);
							break;
					}
					break;

				// Free work returns true while leaving all outputs at zero.
				case WorkType.Free: break;

				case WorkType.Company:
				case WorkType.Contractor:
					// Company and contractor - freelancer charges the company the charge rate and the company pays the freelancer - usually some margin between the two
					convertedCharge = GetExchangeRateValue(charge, chargeCurrencyId, requiredCurrencyId);
					convertedPayment = GetExchangeRateValue(payment, paymentCurrencyId, requiredCurrencyId);
                    if (convertedCharge == 0 || convertedPayment == 0)
                        percentage = 0;
                    else
					    percentage = 100 - (convertedPayment / convertedCharge * 100);
					break;
			}
		    // Any interval other than Percent or Different for Agent work also returns true with
		    // zero outputs.
		    return true;
		}

        /// <summary>
        /// Gets the value as a string with the symbol and code of the given currency
        /// </summary>
        /// <param name="currencyId"></param>
        /// <param name="value"></param>
        /// <param name="roundValue"></param>
        public static string GetValueCurrencyString(int? currencyId, decimal value, bool roundValue)
        {
			ICurrency currency = null;
			if (currencyId.HasValue)
				currency = IoC.Resolve<ICurrencyManager>().ItemById(currencyId.Value);

			string valueString;
            if (roundValue)
                valueString = value == 0 ? "0" : String.Format("{0:##}", value);
            else
			    valueString = ((currency == null) ? value.ToString(CultureInfo.InvariantCulture) : value.ToString(GetStringFormat(currency)));
			
			if (currency != null)
				valueString = (currency.DisplaySymbol + valueString + " " + currency.Code).Trim();

            return valueString;
        }

        /// <summary>
        /// Gets the formatted decimal string for the given currency
        /// </summary>
        /// <param name="currencyId"></param>
        /// <param name="value"></param>
        /// <param name="includeSymbol"></param>
        /// <param name="includeCode"></param>
        public static string GetFormattedCurrencyString(int? currencyId, decimal value, bool includeSymbol = false, bool includeCode = false)
        {
            ICurrency currency = null;
            if (currencyId.HasValue)
                currency = IoC.Resolve<ICurrencyManager>().ItemById(currencyId.Value);
            var valueString = ((currency == null) ? value.ToString(CultureInfo.InvariantCulture) : value.ToString(GetStringFormat(currency)));

            if (!string.IsNullOrEmpty(valueString))
            {
                // Trailing decimals are dropped only when they are all zero, for example
                // "1,250.00" becomes "1,250" but "1,250.50" stays as it is.
                int lastPeriod = valueString.LastIndexOf('.');
                if (lastPeriod >= 0)
                {
                    int lastIndex = lastPeriod + 1;
                    // decimal.Parse runs on the decimal digits themselves, so it depends on the
                    // formatted string using "." as the decimal point.
                    var valueWithoutDecimals = decimal.Parse(valueString.Substring(lastIndex, valueString.Length - lastIndex), CultureInfo.InvariantCulture);
                    if (valueWithoutDecimals == 0)
                        valueString = valueString.Substring(0, lastPeriod);
                }
            }

            if (includeCode && !string.IsNullOrEmpty(currency?.Code))
            {
                if (includeSymbol && !string.IsNullOrEmpty(currency?.DisplaySymbol))
                    valueString = currency.DisplaySymbol + valueString + " " + currency.Code;
                else
                    valueString = valueString + " " + currency.Code;
            }
            else if (includeSymbol && !string.IsNullOrEmpty(currency?.DisplaySymbol))
                valueString = currency.DisplaySymbol + valueString;

            return valueString;
        }

        /// <summary>
		/// Gets the string format for a currency
		/// </summary>
		/// <param name="currency"></param>
		public static string GetStringFormat(ICurrency currency)
		{
			const string format = "#,##0";
			// This writes the computed places back onto the passed currency object. A currency
			// that really has zero places is looked up again on each call.
			if (currency.DecimalPlaces == 0) 
				currency.DecimalPlaces = CurrencyDecimalPlacesById(currency.Id);
			// For example, two places give the format "#,##0.00".
			return format + "." + new string('0', currency.DecimalPlaces);
		}

        /// <summary>
        /// Gets the number of decimal places for a currency
        /// </summary>
        public static int CurrencyDecimalPlacesById(int? currencyId)
        {
            // A missing or zero id falls back to two decimal places.
            if (currencyId == null || currencyId == 0)
                return 2;

            var currency = IoC.Resolve<ICurrencyManager>().ItemById(currencyId.Value);
            return CurrencyDecimalPlaces(currency);
        }

        /// <summary>
        /// Gets the number format for a currency
        /// </summary>
        public static string CurrencyFormatMaskById(int? currencyId)
        {
            var decimalPlaces = CurrencyDecimalPlacesById(currencyId);

            return "0." + new string('0', decimalPlaces);
        }

        /// <summary>
        /// Gets the number of decimal places for a currency
        /// </summary>
        public static int CurrencyDecimalPlaces(ICurrency currency)
        {
            if (currency == null || currency.Code == null)
                return 2;

            // This lookup goes by ISO code, not by the stored DecimalPlaces value. Unknown codes
            // get two places.
            switch ((currency.Code ?? "").ToUpper())
            {
                case "MOP": return 1;
                case "JOD": case "OMR": case "KWD": case "LYD": case "TND": return 3;
				case "XOF": case "KMF": case "MMK": case "RWF": case "BYR": case "PYG": case "UYI": case "GNF": case "VND": case "BIF": case "CLF": case "CLP": case "SLL": case "CVE": case "DJF": case "IQD": case "IDR": case "IRR": case "KRW": case "MRO": case "ISK": case "JPY": case "KPW": case "XPF": case "LAK": case "XAF": case "LBP": case "MGA": case "STD": case "VUV": return 0;
			}
		    return 2;
        }

        /// <summary>
        /// Gets the iso code of a currency by its id
        /// </summary>
        /// <param name="currencyId"></param>
        public static string GetIsoCodeById(int? currencyId)
        {
            if (!currencyId.HasValue)
                return null;

            var currency = IoC.Resolve<ICurrencyManager>().ItemById(currencyId);
            return currency?.Code;
        }

        /// <summary>
        /// Gets a string name for the currency - its display symbol, or its code if it has no symbol
        /// </summary>
        public static string GetCurrencyName(int? currencyId)
        {
            var currency = (currencyId == null) ? null : IoC.Resolve<ICurrencyManager>().ItemById(currencyId.Value);
            if (currency == null)
                return null;

            if (!currency.DisplaySymbol.IsNullOrEmpty())
                return currency.DisplaySymbol;

            return currency.Code;
        }

        /// <summary>
        /// Gets the currency with the given id
        /// </summary>
        /// <param name="currencyId"></param>
        public static ICurrency GetCurrencyById(int? currencyId)
        {
            return IoC.Resolve<ICurrencyManager>().ItemById(currencyId);
        }
        /// <summary>
        /// Gets the display name of the currency - or an empty string if the currency is not found
        /// </summary>
        public static string GetCurrencyNameById(int currencyId)
        {
            var currency = IoC.Resolve<ICurrencyManager>().ItemById(currencyId);
            return currency != null ? currency.DisplayName : string.Empty;
        }
    }
}
