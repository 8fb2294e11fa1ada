using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class FeatureSuggestion : CommonBusinessObject, IFeatureSuggestion
	{
		/// <summary>
		/// User Id
		/// </summary>
		public int UserId
		{
			get;
			set;
		}

		/// <summary>
		/// Name of the feature area
		/// </summary>
		public string FeatureAreaName
		{
			get;
			set;
		}

		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Benefits to the business of having this feature
		/// </summary>
		public string Benefits
		{
			get;
			set;
		}

		/// <summary>
		/// Version of itrix from which this suggestion was made
		/// </summary>
		public string CurrentVersion
		{
			get;
			set;
		}

		/// <summary>
		/// Any additional information
		/// </summary>
		public string AdditionalInformation
		{
			get;
			set;
		}

		/// <summary>
		/// Date and time the suggestion was made
		/// </summary>
		public Nullable<DateTime> SentDateTime
		{
			get;
			set;
		}
	}
}
