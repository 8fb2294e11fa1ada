/*
 * Works out how much of a retained job's total charge remains after its fees, and compares two
 * fees field by field. GetBalanceValue walks the fees once, summing confirmed amounts, fixed
 * values and percentage shares of the charge. It then packs the total, the balance and a balance
 * type into a RetainedCalculationData.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Helpers
{
    public static class RetainedJobFeeHelper
    {
        #region Public methods

        /// <summary>
        /// Resolves the settings manager from IoC on every read; nothing is cached.
        /// </summary>
        public static bool IsRetainedInUse
        {
            get
            {
                var settingsManager = IoC.Resolve<IUserSettingManager>();
                return settingsManager.Preferences.General.PlacesRetainedPeople;
            }
        }

        /// <summary>
        /// Compares ten fields with ==, with Notes compared by string value. IsConfirmed and any
        /// member not listed are ignored. A null argument throws NullReferenceException.
        /// </summary>
        public static bool IsTheSame(IRetainedJobFee fee, IRetainedJobFee compareFee)
        {
            if (fee.Value == compareFee.Value &&
               fee.ValueType == compareFee.ValueType &&
               fee.JobId == compareFee.JobId &&
               fee.StageListItemId == compareFee.StageListItemId &&
               fee.StageOrderNumber == compareFee.StageOrderNumber &&
               fee.Notes == compareFee.Notes &&
               fee.InvoicedDate == compareFee.InvoicedDate &&
               fee.InvoiceCheckDate == compareFee.InvoiceCheckDate &&
               fee.ConfirmedDate == compareFee.ConfirmedDate &&
               fee.AmountConfirmed == compareFee.AmountConfirmed)
                    return true;

            return false;
        }

        /// <summary>
        /// Example with totalCharge 10000: unconfirmed 20% and 30% fees sum to 5000, giving a
        /// Percentage balance of 50 and a charge balance of 5000. Adding a confirmed fee of 1000
        /// switches the type to Monetary, with both balance values at 4000. With no fees, the
        /// result is Percentage 100 and a charge balance of 10000.
        /// </summary>
        public static RetainedCalculationData GetBalanceValue(IEnumerable<IRetainedJobFee> fees, decimal totalCharge)
        {
            decimal totalAmountConfirmedOrEstimated = default;
            decimal totalPercentage = default;
            // Stays true only if every fee is an unconfirmed percentage, or if there are no fees;
            // any confirmed fee or fixed value turns it false.
            var isAllConfirmed = true;

            foreach (var fee in fees)
            {
                if (fee.IsConfirmed)
                {
                    isAllConfirmed = false;
                    // A confirmed fee counts its AmountConfirmed, or 0 when that is null, whatever
                    // its value type.
                    totalAmountConfirmedOrEstimated += fee.AmountConfirmed.GetValueOrDefault();
                }
                else
                {
                    if (fee.ValueType != DramevioValuePercentageType.Percentage)
                    {
                        isAllConfirmed = false;
                        totalAmountConfirmedOrEstimated += fee.Value;
                    }
                    else
                    {
                        totalPercentage = totalPercentage + fee.Value;
                        // A percentage fee adds its share of totalCharge (20 of 10000 gives 2000)
                        // and also adds its value to totalPercentage.
                        totalAmountConfirmedOrEstimated += (fee.Value / 100) * totalCharge;
                    }
                }
            }

            var balanceValueType = isAllConfirmed ? DramevioValuePercentageType.Percentage : DramevioValuePercentageType.Monetary;

            var chargeBalance = totalCharge - totalAmountConfirmedOrEstimated;

            // In Percentage mode the balance is the remaining percentage; otherwise it is the
            // monetary balance, which goes negative if the fees exceed the charge.
            var balancePercentageValue = balanceValueType == DramevioValuePercentageType.Percentage ? 100 - totalPercentage : chargeBalance;
            return new RetainedCalculationData(
                placementTotalCharge: totalCharge,
                balanceValueType: balanceValueType,
                balanceTypeValue: balancePercentageValue,
                chargeBalance: chargeBalance);
        }

        #endregion
    }

    /// <summary>
    /// Holds the result of GetBalanceValue. Only BalanceTypeValue has a setter, so callers can
    /// change it after construction while the other values stay fixed.
    /// </summary>
    public class RetainedCalculationData
    {
        #region Public properties

        public decimal PlacementTotalCharge { get; }
        public DramevioValuePercentageType BalanceValueType { get; }
        public decimal BalanceTypeValue { get; set; }
        public decimal ChargeBalance { get; }
        #endregion

        #region Constructor
        public RetainedCalculationData(decimal placementTotalCharge, DramevioValuePercentageType balanceValueType, decimal balanceTypeValue, decimal chargeBalance)
        {
            this.PlacementTotalCharge = placementTotalCharge;
            this.BalanceValueType = balanceValueType;
            this.BalanceTypeValue = balanceTypeValue;
            this.ChargeBalance = chargeBalance;
        }
        #endregion
    }
}
