using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Further applicant criteria: HasNoSource finds applicants with no record source.
	/// </summary>
	[DataContract]
	public class ApplicantSearchAdditionalParameters : BaseSearchNotifyParameter, IApplicantSearchAdditionalParameters
	{
		[DataMember(Name = "HasNoSource")]
		public bool HasNoSource { get; set; }
	}
}
