namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
	using System.Runtime.Serialization;

	/// <summary>
	/// SearchFillChanceParameters, contains the params of the fill chance property.
	/// </summary>
	[DataContract]
	public class SearchFillChanceParameters : BaseSearchNotifyParameter, ISearchFillChanceParameters
	{
		#region ~Fields

		private SearchValueType _valueType;

		#endregion

		#region ~Properties

		[DataMember(Name = "ValueType")]
		public SearchValueType ValueType
		{
			get { return _valueType; }
			set
			{
				_valueType = value;
				OnPropertyChanged(nameof(ValueType));
			}
		}

		[DataMember(Name = "Chance")]
		public int Chance { get; set; }

		/// <summary>
		/// Determines if the SearchFillChanceParameters has a value. This is the case when None has been
		/// selected or the chance is greater than 0.
		/// </summary>
		public bool HasValue => ValueType == SearchValueType.None || Chance > 0;

		/// <summary>
		/// Returns the actual search value type of the current fill chance.
		/// </summary>
		/// <remarks>
		/// Unlike other search parameters, the Value Type and the Chance actually have no relation and we
		/// are just displaying the value type. Because of this we cannot say chance requires the SearchValueType
		/// to be SpecifiedValue to calculate the miss 'None' option. We are removing the calculation and the
		/// HasAssigned/NoneAssigned properties as they provide no accurate data to the caller and simply return the
		/// stored Value Type.
		/// </remarks>
		public SearchValueType SearchValueType
		{
			get
			{
				// A chance of 0 does not give a valid search. Unless None has been selected, a chance of 0
				// is returned as the value type All.
				if (ValueType == SearchValueType.None || Chance != 0)
				{
					// A nonzero Chance, including a negative one, keeps the stored type.
					return ValueType;
				}

				return SearchValueType.All;
			}
		}

		/// <summary>
		/// Chance is returned even when it is 0; callers should check SearchValueType to treat 0 as
		/// All.
		/// </summary>
		public int? SearchChance => ValueType == SearchValueType.None ? null : Chance;

		#endregion

		#region ~Constructor

		public SearchFillChanceParameters()
		{
			ValueType = SearchValueType.SpecifiedValue;
			Chance = 0;
		}

		#endregion

		#region ~Methods

		public bool ShouldSerializeValueType()
		{
			return ValueType != SearchValueType.All;
		}

		public bool ShouldSerializeChance()
		{
			// Chance is written only for SpecifiedValue with a positive value, so a None selection
			// never carries a stale chance.
			return ValueType == SearchValueType.SpecifiedValue && Chance > 0;
		}

		#endregion
	}
}
