/*
 * Contract for the inbox filter's date range and two flags. It also exposes the ShouldSerialize
 * checks, so callers holding only the interface can ask what the implementation writes to JSON.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Newtonsoft.Json;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
	/// <summary>
	/// Interface for applicant Inbox search parameters
	/// </summary>
	public interface IApplicantInboxFilterParameters : IBaseSelectParameters
	{
		DateTime? FromDate { get; set; }
		DateTime? ToDate { get; set; }
		bool IsJustMine { get; set; }
		bool IncludeProcessed { get; set; }

		bool ShouldSerializeFromDate();
        bool ShouldSerializeToDate();
        bool ShouldSerializeIsJustMine();
		bool ShouldSerializeIncludeProcessed();
	}
}
