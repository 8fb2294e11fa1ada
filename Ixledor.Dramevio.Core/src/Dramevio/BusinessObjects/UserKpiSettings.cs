/*
 * Holds a user's KPI targets in four groups of numeric goals plus a list of notification
 * addresses, and raises Changed when any of those five is replaced through its property. Each
 * group is a nested node with an internal back-reference to its owner. The constructor sets that
 * reference, and Initialise sets it again after the nodes are replaced or deserialized. Refresh
 * copies another settings object in by assigning each property and then calling Initialise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Types;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class UserKpiSettings: IUserKpiSettings
	{
		/// <summary>
		/// Raised only when a whole node or the address list is replaced; changing a value inside a
		/// node, or setting a T-suffixed property directly, does not raise it.
		/// </summary>
		public event EventHandler Changed;
		public void OnChanged(EventArgs e)
		{
			if (Changed != null) Changed(this, e);
		}

		/// <summary>
		/// The constructor replaces this list straight away through NotifyAddresses; Changed has no
		/// subscribers at that point, so no event fires.
		/// </summary>
		private IList<string> _notifyAddresses = new List<string>();

		public UserKpiSettings()
		{
			RecordsCreated = new RecordsCreatedNode { UserKpiSettings = this };
			BusinessDevelopment = new BusinessDevelopmentNode { UserKpiSettings = this };
			Communication = new CommunicationNode { UserKpiSettings = this };
			Productivity = new ProductivityNode { UserKpiSettings = this };
			NotifyAddresses = new List<string>();
		}

		#region IUserKpiSettings Members

		/// <summary>
		/// The setter casts to RecordsCreatedNode, so any other IRecordsCreatedNode implementation
		/// throws InvalidCastException, while null passes the cast and is stored. The other three
		/// node properties behave the same way.
		/// </summary>
		public IRecordsCreatedNode RecordsCreated
		{
			get { return RecordsCreatedT; }
			set
			{
				RecordsCreatedT = (RecordsCreatedNode)value;
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Serialization goes through this concrete property because the interface-typed property
		/// above is not a DataMember; the explicit names keep the serialized form the same if the
		/// C# property is renamed.
		/// </summary>
		[DataMember(Name = "RecordsCreated")]
		public RecordsCreatedNode RecordsCreatedT { get; set; }


		public IBusinessDevelopmentNode BusinessDevelopment
		{
			get { return BusinessDevelopmentT; }
			set
			{
				BusinessDevelopmentT = (BusinessDevelopmentNode)value;
				OnChanged(EventArgs.Empty);
			}
		}

		[DataMember(Name = "BusinessDevelopment")]
		public BusinessDevelopmentNode BusinessDevelopmentT { get; set; }

		public IProductivityNode Productivity
		{
			get { return ProductivityT; }
			set
			{
				ProductivityT = (ProductivityNode)value;
				OnChanged(EventArgs.Empty);
			}
		}

		[DataMember(Name = "Productivity")]
		public ProductivityNode ProductivityT { get; set; }

		public ICommunicationNode Communication
		{
			get { return CommunicationT; }
			set
			{
				CommunicationT = (CommunicationNode)value;
				OnChanged(EventArgs.Empty);
			}
		}

		[DataMember(Name = "Communication")]
		public CommunicationNode CommunicationT { get; set; }

		[DataMember(Name = "NotifyAddresses")]
		public IList<string> NotifyAddresses
		{
			get { return _notifyAddresses; }
			set
			{
				_notifyAddresses = value;
				OnChanged(EventArgs.Empty);
			}
		}

		#endregion

		/// <summary>
		/// Throws NullReferenceException if any node is null, since each node is cast and then
		/// dereferenced. It is needed after deserialization, because the back-reference is internal
		/// and not a DataMember, so the data does not restore it.
		/// </summary>
		public void Initialise()
		{
			((RecordsCreatedNode)RecordsCreated).UserKpiSettings = this;
			((BusinessDevelopmentNode)BusinessDevelopment).UserKpiSettings = this;
			((ProductivityNode)Productivity).UserKpiSettings = this;
			((CommunicationNode)Communication).UserKpiSettings = this;
		}

		/// <summary>
		/// Copies references, not values: the nodes and the address list become shared with
		/// userKpiSetting, and Initialise then points the shared nodes' back-reference at this
		/// instance. Changed fires five times, once for each assignment.
		/// </summary>
		public void Refresh(IUserKpiSettings userKpiSetting)
		{
			RecordsCreated = userKpiSetting.RecordsCreated;
			BusinessDevelopment = userKpiSetting.BusinessDevelopment;
			Productivity = userKpiSetting.Productivity;
			Communication = userKpiSetting.Communication;
			NotifyAddresses = userKpiSetting.NotifyAddresses;

			Initialise();
		}

		[DataContract]
		public class RecordsCreatedNode : XmlSerializable<RecordsCreatedNode>, IRecordsCreatedNode
		{
			internal UserKpiSettings UserKpiSettings { get; set; }

			[DataMember(Name = "Applicants")]
			public double Applicants { get; set; }

			[DataMember(Name = "Companies")]
			public double Companies { get; set; }

			[DataMember(Name = "Contacts")]
			public double Contacts { get; set; }

			[DataMember(Name = "Jobs")]
			public double Jobs { get; set; }

			[DataMember(Name = "PermanentPlacements")]
			public double PermanentPlacements { get; set; }

			[DataMember(Name = "ContactPlacements")]
			public double ContactPlacements { get; set; }

			[DataMember(Name = "TemporaryPlacements")]
			public double TemporaryPlacements { get; set; }

			[DataMember(Name = "PermanentValue")]
			public double PermanentValue { get; set; }

			[DataMember(Name = "ContactValue")]
			public double ContactValue { get; set; }

			[DataMember(Name = "TemporaryValue")]
			public double TemporaryValue { get; set; }
		}

		[DataContract]
		public class BusinessDevelopmentNode : XmlSerializable<BusinessDevelopmentNode>, IBusinessDevelopmentNode
		{
			internal UserKpiSettings UserKpiSettings { get; set; }

			[DataMember(Name = "LeadsGenerated")]
			public double LeadsGenerated { get; set; }

			[DataMember(Name = "CVsMarketed")]
			public double CVsMarketed { get; set; }

			[DataMember(Name = "ProspectCalls")]
			public double ProspectCalls { get; set; }

			[DataMember(Name = "LaspedCalls")]
			public double LaspedCalls { get; set; }
		}

		[DataContract]
		public class ProductivityNode : XmlSerializable<ProductivityNode>, IProductivityNode
		{
			internal UserKpiSettings UserKpiSettings { get; set; }

			[DataMember(Name = "ApplicantMeetings")]
			public double ApplicantMeetings { get; set; }

			[DataMember(Name = "ContactMeetings")]
			public double ContactMeetings { get; set; }

			[DataMember(Name = "ApplicantShortlisted")]
			public double ApplicantShortlisted { get; set; }

			[DataMember(Name = "CVsIntroduced")]
			public double CVsIntroduced { get; set; }

			[DataMember(Name = "CVsSubmitted")]
			public double CVsSubmitted { get; set; }

			[DataMember(Name = "Interviews")]
			public double Interviews { get; set; }

			[DataMember(Name = "ReferencesTaken")]
			public double ReferencesTaken { get; set; }

			[DataMember(Name = "JobOffersMade")]
			public double JobOffersMade { get; set; }
		}

		[DataContract]
		public class CommunicationNode : XmlSerializable<CommunicationNode>, ICommunicationNode
		{
			internal UserKpiSettings UserKpiSettings { get; set; }

			[DataMember(Name = "ApplicantComments")]
			public double ApplicantComments { get; set; }

			[DataMember(Name = "ApplicantCalls")]
			public double ApplicantCalls { get; set; }

			[DataMember(Name = "ContactComments")]
			public double ContactComments { get; set; }

			[DataMember(Name = "ContactCalls")]
			public double ContactCalls { get; set; }
		}
	}
}
