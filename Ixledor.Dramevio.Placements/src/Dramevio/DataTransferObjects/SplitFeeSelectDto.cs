/*
 * Extends the split-fee fields with data for display: company, contact, person, job and filled-by
 * user names, recipient details, image document references, a split value with its currency, and
 * number formatting settings. It contains only auto-properties with no logic, so each value is
 * whatever the code that fills it sets.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
	public class SplitFeeSelectDto : SplitFeeDto, ISplitFeeSelectDto
	{
		public int CompanyId { get; set; }

		public string CompanyName { get; set; }

		public int CompanyContactId { get; set; }

		public string CompanyContactTitle { get; set; }

		public string CompanyContactFirstName { get; set; }

		public string CompanyContactMiddleName { get; set; }

		public string CompanyContactLastName { get; set; }

		public string PersonTitle { get; set; }

		public string PersonFirstName { get; set; }

		public string PersonMiddleName { get; set; }

		public string PersonLastName { get; set; }

		public int JobId { get; set; }
		
		public string JobTitle { get; set; }

		public int FilledByUserId { get; set; }

		public int? FilledByUserPersonId { get; set; }

		public string FilledByUserFirstName { get; set; }

		public string FilledByUserLastName { get; set; }

		public string FilledByUserPosition { get; set; }

		public decimal PercentageAvailable { get; set; }

		public string RecipientFirstName { get; set; }

		public string RecipientLastName { get; set; }

		public string RecipientCompanyName { get; set; }

		public string RecipientPosition { get; set; }

		public int? RecipientPersonId { get; set; }
		/// <summary>
		/// Each of the six Image properties is nullable and stays null unless it is set.
		/// </summary>
		public DateTime? ImageDateTime { get; set; }

		public int? ImageDocumentFileId { get; set; }

		public int? ImageDocumentId { get; set; }

		public int? ImageRecordId { get; set; }

		public int? ImageTableId { get; set; }

		public int? ImagePermissionGroupId { get; set; }

		/// <summary>
		/// SplitValue and its currency id are nullable, unlike the Value inherited from
		/// SplitFeeDto, which is a plain decimal.
		/// </summary>
		public decimal? SplitValue { get; set; }

		public string SplitValueCurrency { get; set; }

		public int? SplitValueCurrencyId { get; set; }

        /// <summary>
        /// When these are not set, they default to false and 0.
        /// </summary>
        public bool DisplayThousandSeparator { get; set; }

        public int CurrencyDecimalPlaces { get; set; }
        public decimal TotalEntityValue { get; set; }
	}
}
