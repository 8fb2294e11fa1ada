/*
 * Plain bag of applicant search filters with no behaviour; every member is an auto-property with
 * no default assigned. Most filters take one of three shapes: an include id list paired with an
 * Exclude list and a HasNo flag, a From/To pair of dates or amounts, or a byte option. Dates are
 * non-nullable and lists start as null, so an unset date reads as DateTime.MinValue and an unset
 * list as null. The class itself cannot tell an unset value from one deliberately set to these
 * values.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// The attribute sets only a message, so references to this class compile with a warning rather
	/// than an error.
	/// </summary>
	[Obsolete("Is this obsolete as it appears not to be used")]
	public class ApplicantSearchCriteria : IApplicantSearchCriteria
	{
		#region Properties
		public int TableId { get; set; }
		public int CreatedUserId { get; set; }
		public string SearchName { get; set; }
		public string SearchDescription { get; set; }
		public string SearchDefinition { get; set; }
		public int SearchId { get; set; }
		public bool IsSaved { get; set; }
		public byte ArchivedOption { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public bool CheckPreviousNames { get; set; }
		public byte Gender { get; set; }

		/// <summary>
		/// Each text filter is paired with a HasNo flag; nothing here stops both being set at once.
		/// </summary>
		public string Telephone { get; set; }
		public bool HasNoTelephone { get; set; }

		public string Email { get; set; }
		public bool HasNoEmail { get; set; }

		public string JobTitle { get; set; }
		public bool HasNoJobTitle { get; set; }

		public string Postcode { get; set; }
		public string Address { get; set; }

		/// <summary>
		/// The id lists are typed IEnumerable&lt;int&gt;, so callers may assign lazy sequences that
		/// are re-evaluated each time they are enumerated. None of them are initialised here.
		/// </summary>
		public IEnumerable<int> LocationIdList { get; set; }
		public IEnumerable<int> NationalityIdList { get; set; }
		public IEnumerable<int> ExcludeNationalityIdList { get; set; }
		public bool HasNoNationality { get; set; }

		/// <summary>
		/// These are non-nullable, so with nothing assigned both bounds are DateTime.MinValue and
		/// From equals To.
		/// </summary>
		public DateTime BirthDateFrom { get; set; }
		public DateTime BirthDateTo { get; set; }
		public bool HasNoBirthDate { get; set; }
		public IEnumerable<int> GroupIdList { get; set; }
		public IEnumerable<int> ExcludeGroupIdList { get; set; }
		public bool HasNoGroup { get; set; }
		public IEnumerable<int> MediaIdList { get; set; }
		public IEnumerable<int> ExcludeMediaIdList { get; set; }
		public bool HasNoMedia { get; set; }
		public IEnumerable<int> CreatedByUserIdList { get; set; }
		public IEnumerable<int> OwnerIdList { get; set; }
		public IEnumerable<int> ExcludeOwnerIdList { get; set; }
		public bool HasNoOwner { get; set; }
		public IEnumerable<int> FAoIdList { get; set; }
		public IEnumerable<int> ExcludeFaoIdList { get; set; }
		public bool HasNoFao { get; set; }
		/// <summary>
		/// Byte options hold raw values with no enum or range check; an unset option is 0.
		/// </summary>
		public byte PermanentRequired { get; set; }
		public byte ContractRequired { get; set; }
		public byte TemporaryRequired { get; set; }
		public byte LiveOffers { get; set; }
		public byte LiveSubmitted { get; set; }
		public byte LiveMarketed { get; set; }
		public byte LivePrePlacement { get; set; }
		public byte LivePlacement { get; set; }
		public byte LiveInterview { get; set; }
		public byte AgencyApplicant { get; set; }
		public byte RetainedApplicant { get; set; }
		public byte ExcludedApplicant { get; set; }
		public DateTime CreatedFrom { get; set; }
		public DateTime CreatedTo { get; set; }
		public DateTime ModifiedFrom { get; set; }
		public DateTime ModifiedTo { get; set; }
		public DateTime ArchivedFrom { get; set; }
		public DateTime ArchivedTo { get; set; }
		public DateTime LastContactedFrom { get; set; }
		public DateTime LastContactedTo { get; set; }
		public bool HasNoContact { get; set; }
		public DateTime LastCvFrom { get; set; }
		public DateTime LastCvTo { get; set; }
		public bool HasNoCv { get; set; }
		public DateTime SubmittedFrom { get; set; }
		public DateTime SubmittedTo { get; set; }
		public bool HasNoSubmitted { get; set; }
		public DateTime InterviewFrom { get; set; }
		public DateTime InterviewTo { get; set; }
		public bool HasNoInterview { get; set; }
		public DateTime OfferFrom { get; set; }
		public DateTime OfferTo { get; set; }
		public bool HasNoOffer { get; set; }
		public DateTime PrePlacementFrom { get; set; }
		public DateTime PrePlacementTo { get; set; }
		public bool HasNoPrePlacement { get; set; }
		public DateTime PlacementFrom { get; set; }
		public DateTime PlacementTo { get; set; }
		public bool HasNoPlacement { get; set; }
		/// <summary>
		/// Decimal bounds default to 0, and nothing orders PayFrom against PayTo. PayInterval and
		/// PayCurrencyId are plain ints, 0 when unset.
		/// </summary>
		public decimal PayFrom { get; set; }
		public decimal PayTo { get; set; }
		public int PayInterval { get; set; }
		public int PayCurrencyId { get; set; }
		public IEnumerable<int> AccessGroupIdList { get; set; }
		public bool HasNoAccessGroup { get; set; }
		public int GeoLocationId { get; set; }
		/// <summary>
		/// Note the lower-case l in GeolocationRadius compared with GeoLocationId. The radius has
		/// no unit or bounds in this class.
		/// </summary>
		public int GeolocationRadius { get; set; }
		public bool HasNoGeoLocation { get; set; }
		public byte JobResponse { get; set; }
		/// <summary>
		/// Both SQL fragments are held as plain strings; this class neither builds nor inspects
		/// them.
		/// </summary>
		public string KeywordSearchSql { get; set; }
		public string UDfsql { get; set; }
		public string CVText { get; set; }
		public string Alert { get; set; }
		public bool HasNoAlert { get; set; }
		public string ShortComment { get; set; }
		public bool HasNoShortComment { get; set; }
		/// <summary>
		/// Compliant, CompliantFrom/To and the compliance ids are separate members; nothing here
		/// requires the dates when Compliant is set.
		/// </summary>
		public byte Compliant { get; set; }
		public DateTime CompliantFrom { get; set; }
		public DateTime CompliantTo { get; set; }
		public int ComplianceTableId { get; set; }
		public int ComplianceRecordId { get; set; }
		public DateTime AvailabilityFrom { get; set; }
		public DateTime AvailabilityTo { get; set; }
		public bool HasNoAvailability { get; set; }
		public byte IncludeApps { get; set; }
		public byte IncludePreReg { get; set; }
		public IEnumerable<int> ApplicantTypeIdList { get; set; }
		public IEnumerable<int> ExcludeApplicantTypeIdList { get; set; }
		public bool HasNoApplicantType { get; set; }
		public IEnumerable<int> StatusIdList { get; set; }
		public IEnumerable<int> ExcludeStatusIdList { get; set; }
		public bool HasNoStatus { get; set; }
		public DateTime MarketedFrom { get; set; }
		public DateTime MarketedTo { get; set; }
		public bool HasNoMarketed { get; set; }
		public string Profile { get; set; }
		public bool HasNoProfile { get; set; }
		public IEnumerable<int> WorkTypeIdList { get; set; }
		/// <summary>
		/// Defaults to 0; this class applies no limit.
		/// </summary>
		public int MaxRows { get; set; }
		/// <summary>
		/// Include and exclude lists of search ids. The Intersection flags below default to false
		/// and are not tied to these lists here.
		/// </summary>
		public IEnumerable<int> IncludeSearchIdList { get; set; }

		public IEnumerable<int> ExcludeSearchIdList { get; set; }

		public bool IntersectionInclude { get; set; }

		public bool IntersectionExclude { get; set; }
		#endregion
	}
}
