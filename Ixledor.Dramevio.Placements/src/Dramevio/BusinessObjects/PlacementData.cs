using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// What a new placement starts from: its job, the company, contacts and people around it, and
	/// the rates, shifts, fees and terms it takes over.
	/// </summary>
	public class PlacementData : IPlacementData
	{
		public int JobId { get; set; }
		public IJob Job { get; set; }
		public int? RecordSourceId { get; set; }
		public ICompany Company { get; set; }
		public List<ICompanyContact> Contacts { get; set; }
		public List<IAddressLink> Addresses { get; set; }
		public List<IJobPerson> People { get; set; }
		public List<ICompanyDepartment> CompanyDepartments { get; set; }
		public List<IPlacement> Placements { get; set; }
		public List<IJobAgencyCompanyLink> AgencyCompanies { get; set; }
		public List<IBookingRate> BookingRates { get; set; }
		public List<IWorkShift> WorkShifts { get; set; }
		public List<IJobOffer> JobOffers { get; set; }
		public List<IPersonSubmission> PersonSubmissions { get; set; }
		public List<IRebateStage> RebateStages { get; set; }
		public List<IPlacementFee> PlacementFees { get; set; }
		public IBusinessTerms BusinessTerms { get; set; }
		public List<IPersonTradeDetail> TradeDetails { get; set; }
		public string JobDescription { get; set; }
		public string JobDescriptionHtml { get; set; }
	}
}
