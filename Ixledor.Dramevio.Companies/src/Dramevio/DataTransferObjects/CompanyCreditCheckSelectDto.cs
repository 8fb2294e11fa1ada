/*
 * Extends CompanyCreditCheckDto with several groups of fields. These are the company name and
 * creation time, a compliance level, the score source name, live counts, a currency symbol, totals
 * across checks, and details of one linked document.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyCreditCheckSelectDto : CompanyCreditCheckDto, ICompanyCreditCheckSelectDto
	{
		#region ICompanyCreditCheckSelectDto Members

		public string CompanyName {get; set;}

		/// <summary>
		/// CreditCheckCompliantLevel is a plain byte here, whereas CompanyDto has a nullable field
		/// of the same name. Code that copies between the two must decide what to do with null.
		/// </summary>
		public byte CreditCheckCompliantLevel {get; set;}

		public string CreditScoreSource {get; set;}

		public int? LiveJobCount {get; set;}

		public int? LivePersonSubmissionCount {get; set;}

		public int? LivePlacementCount {get; set;}

		public string CurrencyDisplaySymbol {get; set;}

		public int CreditCheckCount {get; set;}

		/// <summary>
		/// AverageCreditScore is a decimal stored as given. The class does not compute it from
		/// CreditCheckCount or the inherited CreditScore.
		/// </summary>
		public decimal AverageCreditScore {get; set;}

		public DateTime FirstCreatedDateTime {get; set;}

		public DateTime CompanyCreatedDateTime {get; set;}

		public int DocumentCount {get; set;}

		public string DocumentName {get; set;}

		public string DocumentFileName {get; set;}

		public int? DocumentFileId {get; set;}

		#endregion ICompanyCreditCheckSelectDto Members

		#region Constructors
		
		public CompanyCreditCheckSelectDto()
		{
		}

		#endregion Constructors
	}
}
