namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	using System;
	using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
	using Ixledor.Dramevio.Lib.People;
	using System.Runtime.Serialization;

	/// <summary>
	/// SearchAvailabilityParameters, holds the parameters of the availability property.
	/// </summary>
	[DataContract]
	public class SearchAvailabilityParameters : BaseSearchNotifyParameter, ISearchAvailabilityParameters
	{
		#region ~Fields

		private bool _isAvailableToStart;
		private DateTime? _from;
		private bool _isDeserializing;

		#endregion

		#region ~Properties

		[DataMember(Name = "From")]
		public DateTime? From
		{
			get { return _from; }
			set
			{
				_from = value;
				OnPropertyChanged("From");
			}
		}

		[DataMember(Name = "IsAvailableToStart")]
		public bool IsAvailableToStart
		{
			get { return _isAvailableToStart; }
			set
			{
				_isAvailableToStart = value;

				if (_isDeserializing)
				{
					return;
				}

				// Outside deserialization, setting this always overwrites From: true sets it to today's date and false
				// clears it, so assign IsAvailableToStart before any explicit From.
				if (!_isAvailableToStart)
				{
					From = null;
				}
				else
				{
					From = DateTime.Today;
				}
			}
		}

		[DataMember(Name = "IsAvailabilityUnknown")]
		public bool IsAvailabilityUnknown { get; set; }

		[DataMember(Name = "IsNoticePeriod")]
		public bool IsNoticePeriod { get; set; }

		[DataMember(Name = "NoticeValue")]
		public int? NoticeValue { get; set; }

		[DataMember(Name = "NoticeOption")]
		public NoticeType NoticeOption { get; set; }

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this is true when a start date is set, when
		/// availability is unknown, or when a notice period has a value.
		/// </summary>
		public bool HasValue => IsAvailableToStart && From != null || IsAvailabilityUnknown || IsNoticePeriod && NoticeValue != null;

		/// <summary>
		/// Returns the From date that should be searched for. This value is determined by the IsAvailableToStart
		/// option and whether or not From has a value.
		/// </summary>
		public DateTime? SearchFrom
		{
			get
			{
				if (IsAvailableToStart && From != null)
				{
					return From;
				}

				return null;
			}
		}

		/// <summary>
		/// Returns the notice value in days as an integer.
		/// </summary>
		public int? SearchNoticeDays
		{
			get
			{
				if (IsNoticePeriod && NoticeValue != null)
				{
					// Returns null when the converted value is below 1, even though NoticeValue is
					// set.
					return GetNoticePeriodAsDays();
				}

				return null;
			}
		}

		/// <summary>
		/// Returns the notice value in months as an integer.
		/// </summary>
		public int? SearchNoticeMonths
		{
			get
			{
				if (IsNoticePeriod && NoticeValue != null)
				{
					return GetNoticePeriodAsMonths();
				}

				return null;
			}
		}

		/// <summary>
		/// Returns the notice value in weeks as an integer.
		/// </summary>
		public int? SearchNoticeWeeks
		{
			get
			{
				if (IsNoticePeriod && NoticeValue != null)
				{
					return GetNoticePeriodAsWeeks();
				}

				return null;
			}
		}

		#endregion

		#region ~Constructor

		/// <summary>
		/// IsAvailableToStart is left false, so From starts null.
		/// </summary>
		public SearchAvailabilityParameters()
		{
			IsAvailabilityUnknown = false;
			IsNoticePeriod = false;
			NoticeOption = NoticeType.Days;
		}

		#endregion

		#region ~Methods

		/// <summary>
		/// Resets this object to its default values.
		/// </summary>
		public void ClearSelected()
		{
			// Setting IsAvailableToStart to false also clears From.
			IsAvailableToStart = false;
			IsAvailabilityUnknown = false;
			IsNoticePeriod = false;
			NoticeValue = null;
			NoticeOption = NoticeType.Days;
		}

		[OnDeserializing]
		private void BeginDeserializing(StreamingContext context)
		{
			_isDeserializing = true;
		}

		[OnDeserialized]
		private void EndDeserializing(StreamingContext context)
		{
			_isDeserializing = false;
		}

		public bool ShouldSerializeFrom()
		{
			return From != null;
		}

		public bool ShouldSerializeIsAvailableToStart()
		{
			return IsAvailableToStart && From != null;
		}

		public bool ShouldSerializeIsAvailabilityUnknown()
		{
			return IsAvailabilityUnknown;
		}

		public bool ShouldSerializeIsNoticePeriod()
		{
			return IsNoticePeriod && NoticeValue != null;
		}

		public bool ShouldSerializeNoticeValue()
		{
			return IsNoticePeriod && NoticeValue != null;
		}

		public bool ShouldSerializeNoticeOption()
		{
			return IsNoticePeriod && NoticeValue != null;
		}

		/// <summary>
		/// Returns the notice period as its corresponding days. This is calculated off the NoticeValue and
		/// NoticeOption. If the value is less than 1 null is returned.
		/// </summary>
		private int? GetNoticePeriodAsDays()
		{
			// Any NoticeOption outside the three cases leaves this at 0, so the result is null.
			int noticePeriod = 0;

			if (NoticeValue != null)
			{
				switch (NoticeOption)
				{
					case NoticeType.Days:
						noticePeriod = NoticeValue.Value;
						break;

					case NoticeType.Weeks:
						noticePeriod = NoticeValue.Value * 7;
						break;

					case NoticeType.Months:
						// A month is counted as 30 days here, so 2 months gives 60.
						noticePeriod = NoticeValue.Value * 30;
						break;
				}
			}

			if (noticePeriod < 1)
			{
				return null;
			}

			return noticePeriod;
		}

		/// <summary>
		/// Returns the notice period as its corresponding months. This is calculated off the NoticeValue and
		/// NoticeOption. If the value is less than 1 null is returned.
		/// </summary>
		private int? GetNoticePeriodAsMonths()
		{
			int noticePeriod = 0;

			if (NoticeValue != null)
			{
				switch (NoticeOption)
				{
					case NoticeType.Days:
						// Integer division truncates, so 45 days gives 1 month and 29 days gives
						// 0, which becomes null.
						noticePeriod = NoticeValue.Value / 30;
						break;

					case NoticeType.Weeks:
						// A month is counted as 4 weeks, so 9 weeks gives 2 months.
						noticePeriod = NoticeValue.Value / 4;
						break;

					case NoticeType.Months:
						noticePeriod = NoticeValue.Value;
						break;
				}
			}

			if (noticePeriod < 1)
			{
				return null;
			}

			return noticePeriod;
		}

		/// <summary>
		/// Returns the notice period as its corresponding weeks. This is calculated off the NoticeValue and
		/// NoticeOption. If the value is less than 1 null is returned.
		/// </summary>
		private int? GetNoticePeriodAsWeeks()
		{
			int noticePeriod = 0;

			if (NoticeValue != null)
			{
				switch (NoticeOption)
				{
					case NoticeType.Days:
						// Integer division truncates, so 13 days gives 1 week and 6 days gives
						// null.
						noticePeriod = NoticeValue.Value / 7;
						break;

					case NoticeType.Weeks:
						noticePeriod = NoticeValue.Value;
						break;

					case NoticeType.Months:
						noticePeriod = NoticeValue.Value * 4;
						break;
				}
			}

			if (noticePeriod < 1)
			{
				return null;
			}

			return noticePeriod;
		}

		#endregion
	}
}
