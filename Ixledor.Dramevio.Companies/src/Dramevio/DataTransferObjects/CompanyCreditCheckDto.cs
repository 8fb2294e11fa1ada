/*
 * Holds one credit check on a company. It records when the check was done and when the next one is
 * due, an optional credit limit with its interval, currency and option code, an outstanding
 * balance with its timestamp, a score with its source, and notes.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyCreditCheckDto : CommonDataTransferObject, ICompanyCreditCheckDto
	{
		#region ICompanyCreditCheckDto Members

		public int CompanyId {get; set;}

		/// <summary>
		/// CheckedDate is a plain DateTime and reads DateTime.MinValue if never set, while
		/// NextCheckDate can be null.
		/// </summary>
		public DateTime CheckedDate {get; set;}

		public DateTime? NextCheckDate {get; set;}

		public decimal? CreditLimit {get; set;}

		public byte? CreditLimitInterval {get; set;}

		public int? CreditLimitCurrencyId {get; set;}

		public byte CreditLimitOption {get; set;}

		public decimal? OutstandingBalance {get; set;}

		public DateTime? LastOutstandingBalanceDateTime {get; set;}

		/// <summary>
		/// CreditScore and CreditScoreSourceListItemId are plain ints and read 0 until set.
		/// </summary>
		public int CreditScore {get; set;}

		public int CreditScoreSourceListItemId {get; set;}

		public string Notes {get; set;}

		#endregion ICompanyCreditCheckDto Members

		#region Constructors
		
		public CompanyCreditCheckDto()
		{
		}

		#endregion Constructors
	}
}
