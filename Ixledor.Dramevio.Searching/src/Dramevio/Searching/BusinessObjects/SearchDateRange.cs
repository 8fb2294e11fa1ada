namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	using System;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
	using Ixledor.Dramevio.Lib.Common;
	using System.Runtime.Serialization;

	/// <summary>
	/// SearchDateRange, holds the parameters for a search date range property.
	/// </summary>
	[DataContract]
	public class SearchDateRange : BaseSearchNotifyParameter, ISearchDateRange
	{
		#region ~Fields

		private SearchValueType _valueType;
		private SearchArchiveState? _archiveState;

		private readonly bool _isDateTimeField;
		private readonly bool _defaultToDate;

		private DateTime? _from;
		private DateTime? _to;

		#endregion

		#region ~Properties

		public string Name { get; set; }

		[DataMember(Name = "From")]
		public DateTime? From
		{
			get { return _from; }
			set
			{
				_from = value;
				OnPropertyChanged(nameof(From));
			}
		}

		[DataMember(Name = "To")]
		public DateTime? To
		{
			get { return _to; }
			set
			{
				_to = value;
				OnPropertyChanged(nameof(To));
			}
		}

		[DataMember(Name = "SmartDateOption")]
		public SmartDateOption SmartDateOption { get; set; }

		[DataMember(Name = "ValueType")]
		public SearchValueType ValueType
		{
			get { return _valueType; }
			set
			{
				if (_valueType == value)
				{
					return;
				}

				_valueType = value;
				OnPropertyChanged(nameof(ValueType));
			}
		}

		[DataMember(Name = "ArchiveState")]
		public SearchArchiveState? ArchiveState
		{
			get { return _archiveState; }
			set
			{
				_archiveState = value;
				OnPropertyChanged(nameof(ArchiveState));
				OnPropertyChanged(nameof(NoneExist));
			}
		}

		/// <summary>
		/// Stores whether or not to search against records that do not have this search property set.
		/// </summary>
		public bool NoneExist
		{
			// True for any archive state other than Normal and NormalAndArchive, including null.
			// Under NormalAndArchive it follows ValueType being None.
			get { return ArchiveState is not SearchArchiveState.Normal && (ArchiveState is not SearchArchiveState.NormalAndArchive || _valueType == SearchValueType.None); }
			set
			{
				// Only NormalAndArchive lets this switch ValueType to None; every other state
				// forces SpecifiedValue whatever value is assigned.
				ValueType = ArchiveState == SearchArchiveState.NormalAndArchive ?
					             value ? SearchValueType.None : SearchValueType.SpecifiedValue :
					             SearchValueType.SpecifiedValue;
			}
		}

		/// <summary>
		/// Determines if the SearchDateRange has a value.
		/// </summary>
		/// <remarks>
		/// This is mainly used for serializing as we don't want to serialize unused properties.
		/// </remarks>
		public bool HasValue => (ValueType == SearchValueType.None && ArchiveState is SearchArchiveState.NormalAndArchive) || ArchiveState is not null and not SearchArchiveState.None and not SearchArchiveState.NormalAndArchive || From is not null || To is not null;

		/// <summary>
		/// Returns the DateRangeFrom that should be searched for. This value is determined by whether or not the search
		/// range to has a value and the override.
		/// </summary>
		public DateTime? SearchFrom
		{
			get
			{
				// This check comes before the From test, so None Assigned or archive state None
				// yields no lower bound even when From is set.
				if (NoneAssigned || ArchiveState is SearchArchiveState.None)
				{
					return null;
				}

				if (From is null)
				{
					return null;
				}

				if (To is null)
				{
					// If a to date is not set we need to return the original from date. If this is a smart date and we have not set the
				   // SearchFrom to the today date here, the search range would only contain the the 'from' date rather than the full
				   // smart date range and only search for records stored today.
					return From;
				}

				// Reversed ranges are tolerated: the earlier of From and To becomes the lower
				// bound.
				if (From < To)
				{
					return From;
				}

				return To;
			}
		}

		/// <summary>
		/// Returns the DateRangeTo that should be searched for. This value is determined by whether or not the search
		/// range from has a value and the override.
		/// </summary>
		public DateTime? SearchTo
		{
			get
			{
				// If we are searching for records that do not have this set we need to define a to date in the search otherwise the
			   // search will not find anything. We cover this use case here.
				int dayAdjust = 1;

				// If we are searching for Normal or ArchiveOnly records, or this is not a date time field, we can not add a day
				// adjustment to the returned value.
				if (ArchiveState is SearchArchiveState.Normal or SearchArchiveState.ArchiveOnly || !_isDateTimeField)
				{
					dayAdjust = 0;
				}

				// If the archive state is normal we can return today as the to date when no other to date has been set and the
				// user is searching for rows that do not have this field set.
				if (ArchiveState is SearchArchiveState.Normal && To is null && From is null)
				{
					return _defaultToDate ? DateTime.Today.AddDays(1) : null;
				}

				if (NoneAssigned)
				{
					return null;
				}

				if (ArchiveState is SearchArchiveState.None)
				{
					return null;
				}

				if (To is null)
				{
					return null;
				}

				if (From is null)
				{
					// With a date-time field under NormalAndArchive, a To of 10 March becomes 11
					// March, so the whole of the To day is included.
					return To.Value.AddDays(dayAdjust);
				}

				// The later of the two dates is the upper bound, mirroring SearchFrom.
				DateTime lateDate = To > From ? To.Value : From.Value;
				return lateDate.AddDays(dayAdjust);
			}
		}

		/// <summary>
		/// Returns whether or not the user has selected None Assigned.
		/// </summary>
		public bool NoneAssigned => ValueType == SearchValueType.None;

		/// <summary>
		/// Returns the actual search value type of the current DateRange. When NoneAssigned is selected by the user, None is returned.
		/// Otherwise the stored value type is returned when a range is entered, and All when no range is entered.
		/// </summary>
		public SearchValueType SearchValueType
		{
			get
			{
				if (ValueType == SearchValueType.None)
				{
					return ValueType;
				}

				// A SpecifiedValue with no dates entered searches as All.
				return From is null && To is null ? SearchValueType.All : ValueType;
			}
		}

		#endregion

		#region ~Constructors

		public SearchDateRange(SearchArchiveState defaultState = SearchArchiveState.NormalAndArchive, bool isDateTimeField = true, bool defaultToDate = true)
		{
			// ValueType is set before ArchiveState; the ArchiveState setter raises a change
			// notification for NoneExist, which reads ValueType.
			ValueType = SearchValueType.SpecifiedValue;
			ArchiveState = defaultState;
			_isDateTimeField = isDateTimeField;
			_defaultToDate = defaultToDate;
		}

		#endregion

		#region ~Methods

		public bool ShouldSerializeFrom()
		{
			return !NoneAssigned && From is not null;
		}

		public bool ShouldSerializeTo()
		{
			return !NoneAssigned && To is not null;
		}

		public bool ShouldSerializeSmartDateOption()
		{
			return SmartDateOption != SmartDateOption.None;
		}

		public bool ShouldSerializeValueType()
		{
			// ValueType only matters for NoneAssigned under NormalAndArchive or a null state, so
			// it is omitted under other archive states.
			return (ArchiveState is null || ArchiveState is SearchArchiveState.NormalAndArchive) && ValueType != SearchValueType.All;
		}

		public bool ShouldSerializeArchiveState()
		{
			return ArchiveState is not null && ArchiveState is not SearchArchiveState.None && ArchiveState is not SearchArchiveState.NormalAndArchive;
		}

		public bool ShouldSerialize()
		{
			// This method is used during serialization to determine whether or not to serialiaze this class. We
			// manually defined the conditions here to prevent accidental modification by VS auto-removal of code structures.
			if (!NoneAssigned)
			{
				if (From is null)
				{
					if (To is null)
					{
						// With no dates and not None Assigned, only a restrictive archive state
						// keeps this range worth serialising.
						if (ArchiveState is not null && ArchiveState is not SearchArchiveState.None && ArchiveState is not SearchArchiveState.NormalAndArchive)
						{
							return true;
						}
						return false;
					}
				}
			}
			// Reached when None Assigned is selected or either date is set.
			return true;
		}

		#endregion
	}
}
