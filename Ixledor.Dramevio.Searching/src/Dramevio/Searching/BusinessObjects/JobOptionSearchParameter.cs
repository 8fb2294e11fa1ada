using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Job flags to search for; each ticked flag must hold on the job.
	/// </summary>
	[DataContract]
	public class JobOptionSearchParameter : BaseSearchNotifyParameter, IJobOptionSearchParameter
	{
		[DataMember(Name = "IsHotJob")]
		public bool IsHotJob { get; set; }

		[DataMember(Name = "NoJobDescriptionAttachment")]
		public bool NoJobDescriptionAttachment { get; set; }

		[DataMember(Name = "IsFixedFee")]
		public bool IsFixedFee { get; set; }

		[DataMember(Name = "IsIntervalCharge")]
		public bool IsIntervalCharge { get; set; }

		public bool HasValue => IsHotJob || NoJobDescriptionAttachment || IsFixedFee || IsIntervalCharge;
	}
}
