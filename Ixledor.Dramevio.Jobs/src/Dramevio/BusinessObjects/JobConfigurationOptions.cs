/*
 * Serializable set of eight flags, one per stage from application through placement, each named as
 * a switch for showing that stage's swim lane. With DataContract, only the DataMember-marked
 * properties are serialized.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class JobConfigurationOptions : IJobConfigurationOptions
	{
		#region IJobConfigurationOptions implementation

		/// <summary>
		/// Each DataMember Name pins the serialized key to the property's current name, so renaming
		/// a property leaves the wire format unchanged.
		/// </summary>
		[DataMember(Name = "ShowApplicationSwimLane")]
		public bool ShowApplicationSwimLane { get; set; }

		[DataMember(Name = "ShowLongListSwimLane")]
		public bool ShowLongListSwimLane { get; set; }

		[DataMember(Name = "ShowShortListSwimLane")]
		public bool ShowShortListSwimLane { get; set; }

		[DataMember(Name = "ShowCvSubmissionSwimLane")]
		public bool ShowCvSubmissionSwimLane { get; set; }

		[DataMember(Name = "ShowInterviewSwimLane")]
		public bool ShowInterviewSwimLane { get; set; }

		[DataMember(Name = "ShowJobOfferSwimLane")]
		public bool ShowJobOfferSwimLane { get; set; }

		[DataMember(Name = "ShowPrePlacementSwimLane")]
		public bool ShowPrePlacementSwimLane { get; set; }

		[DataMember(Name = "ShowPlacementSwimLane")]
		public bool ShowPlacementSwimLane { get; set; }

		#endregion
	}
}
