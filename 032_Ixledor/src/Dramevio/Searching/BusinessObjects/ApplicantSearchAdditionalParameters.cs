using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	[DataContract]
	public class ApplicantSearchAdditionalParameters : BaseSearchNotifyParameter, IApplicantSearchAdditionalParameters
	{
	}
}
