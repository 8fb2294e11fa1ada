using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// This class is a container for all search criteria
	/// </summary>
	[DataContract]
	public abstract class BaseSearchParameters : BasePropertyChangedObject, IBaseSearchParameters
	{
		#region Constants

		/// <summary>
		/// This is the upper bound, exclusive, used by HasValidFixedRecordList.
		/// </summary>
		private const int MaxViewableRecords = 500;

		#endregion

		/// <summary>
		/// Method that returns true if the derived search criteria have values
		/// </summary>
		protected abstract bool HasSearchCriteria();

		protected BaseSearchParameters(int? userId)
		{
			// A new object is never in the loading state. Loaders set the flag themselves around
			// filling the properties.
			IsLoading = false;
		    // The table stays NotUsed unless the overload that takes a DramevioTableId is used, or
		    // the interface setter is called.
		    TableId = DramevioTableId.NotUsed;
			AccessGroupList = new SearchListOption(false);
			RecordGroupList = new SearchListOption(false);
			TypeList = new SearchListOption(false);
		    // The flag is read from the global settings once, at construction. A later change to
		    // DisableProtectedCharacteristicsSearch does not reach an existing parameters object.
		    // This also requires IoC to have an IGlobalSettingManager registered before any search
		    // parameters are created.
		    GenderList = new SearchListOption(
		        IoC.Resolve<IGlobalSettingManager>().PersonalData.DisableProtectedCharacteristicsSearch);
			JobFunctionList = new SearchListOption(false);
			IndustryTypeList = new SearchListOption(false);
			BusinessTypeList = new SearchListOption(false);
			CareerLevelList = new SearchListOption(false);
			StatusList = new SearchListOption(false);
			CategoryList = new SearchListOption(false);
			RecordGroupList = new SearchListOption(false);
			BrandList = new SearchListOption(false);
			FixedRecordIdList = new SearchListOption(false);
			CreatedUserList = new SearchListOption(false);
            AssigneeList = new SearchAssigneeParameters();
            Payment = new SearchPaymentParameters();
			// The archived range starts as SearchArchiveState.All with both flags on, unlike the
			// plain ranges. Whether that already counts as HasValue is decided inside
			// SearchDateRange.
			ArchivedDateRange = new SearchDateRange(SearchArchiveState.All, true, true);
			CreatedDateRange = new SearchDateRange();
			ModifiedDateRange = new SearchDateRange();
			LastContactedDateRange = new SearchDateRange();
			SubmittedDateRange = new SearchDateRange();
			MarketedDateRange = new SearchDateRange();
			OfferDateRange = new SearchDateRange();
			// The job range uses NotUsed with a different flag pair from the archived range. Keep
			// these arguments if the defaults of the other ranges change.
			JobDateRange = new SearchDateRange(SearchArchiveState.NotUsed, false, true);
			InterviewDateRange = new SearchDateRange();
			Department = new TextSearchOptionString();
			ShortComment = new TextSearchOptionString();
			IndustryOld = new TextSearchOptionString();
			JobTitle = new TextSearchOptionString();
			CompanyName = new TextSearchOptionString();
			// The telephone and email filters start with their own match options rather than the
			// TextSearchOptionString default. Derived classes and stored searches that omit the
			// member keep these options.
			Telephone = new TextSearchOptionString { Option = SearchTextOption.ContainsOrSounds };
			Email = new TextSearchOptionString { Option = SearchTextOption.ContainsAnd };
            Restrictions = new SearchRestrictionParameters();
            GeoLocation = new SearchGeoLocationParameters();
            Marketing = new SearchMarketingParameters();
		    Sector = new BusinessSectorSearchParameter();
            Summary = new SummarySearchParameters();
            Skills = new KeywordCustomFieldParameters();
			Terms = new TermSearchParameters();
            IncludeSearchIdList = new List<int>();
            ExcludeSearchIdList = new List<int>();
		    // Passing null ties the access group to the signed-in user through the static proxy,
		    // so that proxy must already hold a user. An explicit id, including 0, is kept as
		    // given.
		    AccessGroupUserId = userId ?? StaticUserProxy.UserProxy.User.Id;
            // This limit only lives in memory: it is not a data member, so a deserialized search
            // keeps whatever this constructor set.
            MaxStoredResults = 1000000;
		}
        
		/// <summary>
		/// userId defaults to null, which falls back to the current user in the chained
		/// constructor.
		/// </summary>
		protected BaseSearchParameters(DramevioTableId tableId, int? userId = null)
			: this(userId)
		{
			// The chained constructor runs first, so every criteria object exists before the table
			// id is applied. Only TableId differs from the single-argument form.
			TableId = tableId;
		}

		/// <summary>
		/// Is currently being loaded
		/// </summary>
		public bool IsLoading { get; set; }

        /// <summary>
        /// Table Id (type of search)
        /// </summary>
		[DataMember(Name="TableId")]
		public DramevioTableId TableId { get; set; }

        /// <summary>
        /// Id of the user who created the search
        /// </summary>
        public int? CreatedUserId { get; set; }
        
        /// <summary>
        /// Name of the search
        /// </summary>
		public string SearchName { get; set; }

        /// <summary>
        /// The description of the search
        /// </summary>
        [DataMember(Name = "SearchDescription")]
		public string SearchDescription { get; set; }

        /// <summary>
        /// Definition of the search
        /// </summary>
		public string SearchDefinition { get; set; }

        /// <summary>
        /// Temp search table id that the search results are saved to
        /// </summary>
		public int? SearchId { get; set; }

        /// <summary>
        /// Search table id saved to Search_SearchLib
        /// </summary>
		public int? SavedSearchId { get; set; }

        /// <summary>
        /// Last search table that search results are saved to
        /// </summary>
		public int? LastSearchId { get; set; }

        /// <summary>
        /// Temporary search id
        /// </summary>
        public int? TemporarySearchId { get; set; }

        /// <summary>
        /// Search number
        /// </summary>
		public int SearchTableNumber { get; set; }

        /// <summary>
        /// Id of the record to start saving the results
        /// </summary>
		[DataMember(Name="RecordId")]
		public int? RecordId { get; set; }

        /// <summary>
        /// Max number of results to save
        /// </summary>
		[DataMember(Name = "MaxRows")]
		public int? MaxRows { get; set; }

        /// <summary>
        /// Number of total records in search database
        /// </summary>
		public int TotalRecordCount { get; set; }

        /// <summary>
        /// Number of result records from the search
        /// </summary>
		public int SearchResultCount { get; set; }

        /// <summary>
        /// Total number of records
        /// </summary>
		public int TotalResult { get; set; }

        /// <summary>
        /// Min Rank value of the search
        /// </summary>
		public int MinRank { get; set; }

        /// <summary>
        /// Max Rank value of the search
        /// </summary>
		public int MaxRank { get; set; }

        /// <summary>
        /// Max Result Count
        /// </summary>
        public int MaxStoredResults { get; set; }

        /// <summary>
        /// List of records to display
        /// </summary>
		[DataMember(Name = "FixedRecordIdList")]
		public SearchListOption FixedRecordIdList { get; set; }

        /// <summary>
        /// Active state of the search
        /// </summary>
		[DataMember(Name = "ActiveState")]
		public SearchValueType? ActiveState { get; set; }

        /// <summary>
        /// Archived date range to filter by
        /// </summary>
		[DataMember(Name = "ArchivedDateRange")]
		public SearchDateRange ArchivedDateRange { get; set; }

        /// <summary>
        /// Submited date range to filter by
        /// </summary>
		[DataMember(Name = "SubmittedDateRange")]
		public SearchDateRange SubmittedDateRange { get; set; }

        /// <summary>
        /// Marketed date range to filter by
        /// </summary>
		[DataMember(Name = "MarketedDateRange")]
		public SearchDateRange MarketedDateRange { get; set; }

        /// <summary>
        /// Offer date range to filter by
        /// </summary>
		[DataMember(Name = "OfferDateRange")]
		public SearchDateRange OfferDateRange { get; set; }
        
        /// <summary>
        /// Interview date range to filter by
        /// </summary>
		[DataMember(Name = "InterviewDateRange")]
		public SearchDateRange InterviewDateRange { get; set; }

        /// <summary>
        /// Include search id list
        /// </summary>
		private string IncludeSearchIds
		{
			get
			{
				string result;
				// Gives the ids as one comma-separated string for the interface. The list itself
				// is what gets serialized, not this string.
				result = ListHelper.ConvertIntListToCommaString(IncludeSearchIdList);
				return result;
			}
		}

        /// <summary>
        /// Exclude search id list
        /// </summary>
		private string ExcludeSearchIds
		{
			get
			{
				string result;
				result = ListHelper.ConvertIntListToCommaString(ExcludeSearchIdList);
				return result;
			}
		}

        /// <summary>
        /// Get and end date time ranges to search (CreatedDate)
        /// </summary>
		[DataMember(Name = "CreatedDateRange")]
		public SearchDateRange CreatedDateRange { get; set; }

        /// <summary>
        /// Get and end date time ranges to search (ModifiedDate)
        /// </summary>
		[DataMember(Name = "ModifiedDateRange")]
		public SearchDateRange ModifiedDateRange { get; set; }

        /// <summary>
        /// Get and end date time ranges to search (LastContactedDate)
        /// </summary>
		[DataMember(Name = "LastContactedDateRange")]
		public SearchDateRange LastContactedDateRange { get; set; }

        /// <summary>
        /// Get and end date time ranges to search (JobDate)
        /// </summary>
		[DataMember(Name = "JobDateRange")]
		public SearchDateRange JobDateRange { get; set; }

        /// <summary>
        /// Access group list to match
        /// </summary>
		[DataMember(Name = "AccessGroupList")]
		public SearchListOption AccessGroupList { get; set; }

        /// <summary>
        /// User Id of the access group
        /// </summary>
		public int? AccessGroupUserId { get; set; }

        /// <summary>
        /// Record group list to match
        /// </summary>
		[DataMember(Name = "RecordGroupList")]
		public SearchListOption RecordGroupList { get; set; }

        /// <summary>
        /// Status list to match
        /// </summary>
		[DataMember(Name = "StatusList")]
		public SearchListOption StatusList { get; set; }

        /// <summary>
        /// Type list to match
        /// </summary>
		[DataMember(Name = "TypeList")]
		public SearchListOption TypeList { get; set; }

        /// <summary>
        /// Gender list to match
        /// </summary>
		[DataMember(Name = "GenderList")]
		public SearchListOption GenderList { get; set; }

        /// <summary>
        /// Job Function list to match
        /// </summary>
		[DataMember(Name = "JobFunctionList")]
		public SearchListOption JobFunctionList { get; set; }

        /// <summary>
        /// Industry type to match
        /// </summary>
		[DataMember(Name = "IndustryTypeList")]
		public SearchListOption IndustryTypeList { get; set; }

        /// <summary>
        /// Business type to match
        /// </summary>
		[DataMember(Name = "BusinessTypeList")]
		public SearchListOption BusinessTypeList { get; set; }

        /// <summary>
        /// Career level to match
        /// </summary>
		[DataMember(Name = "CareerLevelList")]
		public SearchListOption CareerLevelList { get; set; }

        /// <summary>
        /// Category list to match
        /// </summary>
		[DataMember(Name = "CategoryList")]
		public SearchListOption CategoryList { get; set; }

        /// <summary>
        /// Brand list to match
        /// </summary>
		[DataMember(Name = "BrandList")]
		public SearchListOption BrandList { get; set; }

        /// <summary>
        /// Get or sets the CreatedUserList search option collection.
        /// </summary>
		[DataMember(Name = "CreatedUserList")]
		public SearchListOption CreatedUserList { get; set; }
        
        /// <summary>
        /// Get or sets the Industry search option.
        /// </summary>
		[DataMember(Name = "Industry")]
		public TextSearchOptionString IndustryOld { get; set; }

        /// <summary>
        /// Include search ids to match
        /// </summary>
		[DataMember(Name = "IncludeSearchIdList")]
		public List<int> IncludeSearchIdList { get; set; }

        /// <summary>
        /// Exclude search ids to match
        /// </summary>
		[DataMember(Name = "ExcludeSearchIdList")]
		public List<int> ExcludeSearchIdList { get; set; }

        /// <summary>
        /// If true, intereset the search results with the include search list
        /// </summary>
		[DataMember(Name = "IntersectionInclude")]
		public bool IntersectionInclude { get; set; }

        /// <summary>
        /// If true, intereset the search results with the exclude search list
        /// </summary>
		[DataMember(Name = "IntersectionExclude")]
		public bool IntersectionExclude { get; set; }

        
        
        /// <summary>
        /// Gets or sets the JobTitle search option. For Placements
        /// </summary>
		[DataMember(Name = "JobTitle")]
		public TextSearchOptionString JobTitle { get; set; }

        
        /// <summary>
        /// Gets or sets the CompanyName search option. For Placements
        /// </summary>
		[DataMember(Name = "CompanyName")]
		public TextSearchOptionString CompanyName { get; set; }

        
        /// <summary>
        /// Gets or sets the Telephone search option. For Placements
        /// </summary>
		[DataMember(Name = "Telephone")]
		public TextSearchOptionString Telephone { get; set; }

        
        /// <summary>
        /// Gets or sets the Email search option. For Placements
        /// </summary>
		[DataMember(Name = "Email")]
		public TextSearchOptionString Email { get; set; }

        
        /// <summary>
        /// Gets or sets the ShortComment search option. For Placements
        /// </summary>
		[DataMember(Name = "ShortComment")]
		public TextSearchOptionString ShortComment { get; set; }

        
        /// <summary>
        /// Gets or sets the Department search option. For Companies
        /// </summary>
		[DataMember(Name = "Department")]
		public TextSearchOptionString Department { get; set; }

        /// <summary>
        /// Is true when a search has been defined
        /// </summary>
		public bool IsCriteriaValid
		{
			get
			{
				return CheckCriteriaValid();
			}
		}

        /// <summary>
        /// Gets or sets the AssigneeList search option.
        /// </summary>
		[DataMember(Name = "AssigneeList")]
		public SearchAssigneeParameters AssigneeList { get; set; }

        /// <summary>
        /// Gets or sets the restrictions option.
        /// </summary>
		[DataMember(Name = "Restrictions")]
		public SearchRestrictionParameters Restrictions { get; set; }

        /// <summary>
        /// Gets or sets the GeoLocation search option.
        /// </summary>
		[DataMember(Name = "GeoLocation")]
		public SearchGeoLocationParameters GeoLocation { get; set; }

        /// <summary>
        /// Gets or sets the Marketing search option.
        /// </summary>
		[DataMember(Name = "Marketing")]
		public SearchMarketingParameters Marketing { get; set; }

        /// <summary>
        /// Gets or sets the Sector(s) search option
        /// </summary>
		[DataMember(Name = "Sector")]
		public BusinessSectorSearchParameter Sector { get; set; }

        /// <summary>
        /// Gets or sets the Summary search option.
        /// </summary>
		[DataMember(Name = "Summary")]
		public SummarySearchParameters Summary { get; set; }

        /// <summary>
        /// Gets or sets the skills keyword option.
        /// </summary>
		[DataMember(Name = "Skills")]
		public KeywordCustomFieldParameters Skills { get; set; }

        /// <summary>
        /// Gets or sets the Payment search option.
        /// </summary>
		[DataMember(Name = "Payment")]
		public SearchPaymentParameters Payment { get; set; }

        /// <summary>
        /// Gets or sets the available terms search values.
        /// </summary>
		[DataMember(Name = "Terms")]
		public TermSearchParameters Terms { get; set; }

        /// <summary>
        /// Field to sort by in the search results
        /// </summary>
		[DataMember(Name = "SortFieldId")]
		public int SortFieldId { get; set; }

        /// <summary>
        /// Sort order of the search results
        /// </summary>
		[DataMember(Name = "SortOrder")]
		public byte SortOrder { get; set; }

        #region Serialization Methods

        /// <summary> Determines whether the department should be serialized. </summary>
        public bool ShouldSerializeDepartment()
	    {
	        // These ShouldSerializeX methods are found by name by serializers that honour that
	        // pattern. DataContractSerializer does not call them, so renaming a property means
	        // renaming its method too.
	        return (Department != null && Department.ShouldSerialize());
	    }

        /// <summary> Determines whether the payment should be serialized. </summary>
        public bool ShouldSerializePayment()
        {
            return Payment != null && Payment.HasValue;
        }

        /// <summary> Determines whether the terms should be serialized. </summary>
        public bool ShouldSerializeTerms()
        {
            return Terms != null && Terms.HasValue;
        }

        /// <summary> Determines whether the short comment should be serialized. </summary>
		public bool ShouldSerializeShortComment()
		{
			return (ShortComment != null && ShortComment.ShouldSerialize());
		}

        /// <summary> Determines whether the record identifier should be serialized. </summary>
		public bool ShouldSerializeRecordId()
		{
			// Zero and negative ids are left out, the same as null.
			return RecordId != null && RecordId > 0;
		}

        /// <summary> Determines whether the maximum rows should be serialized. </summary>
		public bool ShouldSerializeMaxRows()
		{
			// A value of 1000 is left out just like null, zero or a negative value, so a stored
			// search that asked for exactly 1000 rows reads back with MaxRows unset. Any code that
			// rereads it must treat a missing value as 1000 for the round trip to hold.
			return MaxRows != null && MaxRows > 0 && MaxRows != 1000;
		}

        /// <summary> Determines whether the archived date range should be serialized. </summary>
        public bool ShouldSerializeArchivedDateRange()
        {
            // Unlike most of the range checks, this and the created and modified checks do not
            // test for null, so a null range assigned through the interface throws here.
            return ArchivedDateRange.HasValue;
        }

        /// <summary> Determines whether the submitted date range should be serialized. </summary>
        public bool ShouldSerializeSubmittedDateRange()
        {

            return SubmittedDateRange != null && SubmittedDateRange.HasValue;
        }
        /// <summary> Determines whether the marketed date range should be serialized. </summary>

        public bool ShouldSerializeMarketedDateRange()
        {
            return MarketedDateRange != null && MarketedDateRange.HasValue;
        }

        /// <summary> Determines whether the offer date range should be serialized. </summary>
        public bool ShouldSerializeOfferDateRange()
        {
            return OfferDateRange != null && OfferDateRange.HasValue;
        }

        /// <summary> Determines whether the interview date range should be serialized. </summary>
        public bool ShouldSerializeInterviewDateRange()
        {

            return InterviewDateRange != null && InterviewDateRange.HasValue;
        }


        /// <summary> Determines whether the created date range should be serialized. </summary>
        public bool ShouldSerializeCreatedDateRange()
        {
            return CreatedDateRange.HasValue;
        }

        /// <summary> Determines whether the modified date range should be serialized. </summary>
        public bool ShouldSerializeModifiedDateRange()
        {
            return ModifiedDateRange.HasValue;
        }

        /// <summary> Determines whether the last contacted date range should be serialized. </summary>
        public bool ShouldSerializeLastContactedDateRange()
        {

            return LastContactedDateRange != null && LastContactedDateRange.HasValue;
        }
        /// <summary> Determines whether the job date range should be serialized. </summary>

        public bool ShouldSerializeJobDateRange()
        {
            return JobDateRange != null && JobDateRange.HasValue;
        }

        /// <summary> Determines whether the access group list should be serialized. </summary>
        public bool ShouldSerializeAccessGroupList()
		{
			return (AccessGroupList != null && AccessGroupList.ShouldSerialize());
		}

        /// <summary> Determines whether the type list should be serialized. </summary>
		public bool ShouldSerializeTypeList()
		{
			return TypeList != null && TypeList.ShouldSerialize();
		}

        /// <summary> Determines whether the job function list should be serialized. </summary>
        public bool ShouldSerializeJobFunctionList()
		{
			return JobFunctionList != null && JobFunctionList.ShouldSerialize();
		}

        /// <summary> Determines whether the industry type list should be serialized. </summary>
        public bool ShouldSerializeIndustryTypeList()
		{
			return IndustryTypeList != null && IndustryTypeList.ShouldSerialize();
		}

        /// <summary> Determines whether the business type list should be serialized. </summary>
        public bool ShouldSerializeBusinessTypeList()
		{
			return BusinessTypeList != null && BusinessTypeList.ShouldSerialize();
		}

        /// <summary> Determines whether the career level list should be serialized. </summary>
        public bool ShouldSerializeCareerLevelList()
		{
			return (CareerLevelList != null && CareerLevelList.ShouldSerialize());
		}

        /// <summary> Determines whether the gender list should be serialized. </summary>
        public bool ShouldSerializeGenderList()
		{
			return (GenderList != null && GenderList.ShouldSerialize());
		}

        /// <summary> Determines whether the status list should be serialized. </summary>
        public bool ShouldSerializeStatusList()
		{
			return StatusList != null && StatusList.ShouldSerialize();
		}

        /// <summary> Determines whether the category list should be serialized. </summary>
        public bool ShouldSerializeCategoryList()
		{
			return CategoryList != null && CategoryList.ShouldSerialize();
		}

        /// <summary> Determines whether the record group list should be serialized. </summary>
		public bool ShouldSerializeRecordGroupList()
		{
			return RecordGroupList != null && RecordGroupList.ShouldSerialize();
		}

        /// <summary> Determines whether the brand list should be serialized. </summary>
        public bool ShouldSerializeBrandList()
		{
			return (BrandList != null && BrandList.ShouldSerialize());
		}

        /// <summary> Determines whether the fixed record identifier list should be serialized. </summary>
        public bool ShouldSerializeFixedRecordIdList()
		{
			return FixedRecordIdList != null && FixedRecordIdList.ShouldSerialize();
		}

        /// <summary> Determines whether the created user list should be serialized. </summary>
        public bool ShouldSerializeCreatedUserList()
		{
			return CreatedUserList != null && CreatedUserList.ShouldSerialize();
		}
		
        /// <summary>
        /// Determines whether the industry should be serialized.
        /// </summary>

        public bool ShouldSerializeIndustryOld()
		{
		    // IndustryOld is never written, whatever it holds, even though it carries the
		    // "Industry" data member name. An older stored search that has "Industry" can still be
		    // read into it.
		    return false;
		}

        /// <summary> Determines whether the job title should be serialized. </summary>
        public bool ShouldSerializeJobTitle()
		{
			return JobTitle != null && JobTitle.ShouldSerialize();
		}

        /// <summary> Determines whether the company name should be serialized. </summary>
        public bool ShouldSerializeCompanyName()
		{
			return CompanyName != null && CompanyName.ShouldSerialize();
		}

        /// <summary> Determines whether the telephone should be serialized. </summary>
        public bool ShouldSerializeTelephone()
		{
			return (Telephone != null && Telephone.ShouldSerialize());
		}

        /// <summary> Determines whether the email should be serialized. </summary>
        public bool ShouldSerializeEmail()
		{
			return Email != null && Email.ShouldSerialize();
		}
        
        /// <summary>
        /// Determines whether the include search identifier list should be serialized.
        /// </summary>

        public bool ShouldSerializeIncludeSearchIdList()
		{
			// An empty list is treated like null and left out, so after a round trip a reader may
			// get null rather than an empty list.
			return IncludeSearchIdList != null && IncludeSearchIdList.Count > 0;
		}

        /// <summary>
        /// Determines whether the exclude search identifier list should be serialized.
        /// </summary>

        public bool ShouldSerializeExcludeSearchIdList()
		{
			return ExcludeSearchIdList != null && ExcludeSearchIdList.Count > 0;
		}

        /// <summary> Determines whether the active state should be serialized. </summary>
		public bool ShouldSerializeActiveState()
		{
			// Null and SearchValueType.No are both left out, so a stored search cannot tell an
			// unset state from an explicit No.
			return ActiveState != null && ActiveState != SearchValueType.No;
		}

        /// <summary> Determines whether the intersection include flag should be serialized. </summary>
        public bool ShouldSerializeIntersectionInclude()
		{
			// False is the unwritten value, so only a true flag is stored.
			return IntersectionInclude;
		}

        /// <summary> Determines whether the intersection exclude flag should be serialized. </summary>
        public bool ShouldSerializeIntersectionExclude()
		{
			return IntersectionExclude;
		}

        /// <summary> Determines whether the restrictions should be serialized. </summary>
        public bool ShouldSerializeRestrictions()
        {
            return (Restrictions != null && Restrictions.HasValue);
        }

        /// <summary> Determines whether the geo location should be serialized. </summary>
        public bool ShouldSerializeGeoLocation()
        {
            return GeoLocation != null && GeoLocation.HasValue;
        }

        /// <summary> Determines whether the marketing should be serialized. </summary>
        public bool ShouldSerializeMarketing()
        {
            return Marketing != null && Marketing.HasValue;
        }

        /// <summary> Determines whether the sector should be serialized. </summary>
        public bool ShouldSerializeSector()
        {
            return Sector != null && Sector.HasValue;
        }

        /// <summary> Determines whether the summary should be serialized. </summary>
        public bool ShouldSerializeSummary()
        {
            return Summary != null && Summary.HasValue;
        }

        /// <summary> Determines whether the skills should be serialized. </summary>
        public bool ShouldSerializeSkills()
        {
            // Skills is written when either the keywords or only the option part are filled.
            // HasBaseSearchCriteria looks at HasValue alone, and HasOtherSearchCriteria at
            // HasOptionValue alone, so both flags are needed here to avoid dropping option-only
            // skills.
            return (Skills != null && (Skills.HasValue || Skills.HasOptionValue));
        }

        /// <summary> Determines whether the assignee list should be serialized. </summary>
        public bool ShouldSerializeAssigneeList()
        {
            return AssigneeList != null && AssigneeList.HasValue;
        } 

        #endregion

		/// <summary>
		/// Loads a list of option records into the grid
		/// </summary>
		/// <param name="messageSearchIdList"></param>
		public void ApplyFixedRecordIdList(IEnumerable<int> messageSearchIdList)
		{
			// The existing SearchListOption is cleared in place rather than replaced, so anything
			// holding a reference to FixedRecordIdList sees the new items. This throws if
			// FixedRecordIdList was set to null.
			FixedRecordIdList.Items.Clear();
			
			// A null sequence leaves the list empty, which clears the fixed-record filter.
			if (messageSearchIdList != null)
			{
				FixedRecordIdList.Items.AddRange(messageSearchIdList);
			}

			// Both computed flags depend on the item count, so bindings are told to re-read them
			// after any change. They are raised even when the list did not change.
			OnPropertyChanged("HasFixedRecordIdList");
			OnPropertyChanged("HasValidFixedRecordList");
		}

		/// <summary>
		/// Gets the current SearchId based on whether its a tempSearch or not
		/// </summary>
		/// <returns></returns>
		public int GetCurrentSearchId()
		{
			int result;
			int? searchId;

			// The temporary id wins whenever it is set, even when it is 0. Otherwise SearchId is
			// used, and 0 when both are null. For example, TemporarySearchId = 7 and SearchId = 3
			// gives 7; null and 3 gives 3; null and null gives 0. Callers cannot tell "no search"
			// from an id of 0.
			searchId = (TemporarySearchId == null ? SearchId ?? 0 : TemporarySearchId);
			result = searchId ?? 0;
		
			return result;
		}

		/// <summary>
		/// Raises any event handlers when properties have been changed
		/// </summary>
		public virtual void PropertiesChanged()
		{
			// Only the combined details flag is announced. Derived classes that add more computed
			// flags should override this and call the base.
			OnPropertyChanged("HasAnyDetailsCriteria");
		}

		/// <summary>
		/// If the user did a regular search, this returns the SearchId (search temp table Id). If
		/// they opened a saved search then this would return the id of Searches_SearchLib
		/// so that they could be saved at anytime without setting this ahead of time.
		/// </summary>
		public int? CurrentSearchId
		{
			// This prefers the temp table id over the saved library id, so a search that was
			// opened from the library and then run reports the temp id. Only an unrun saved search
			// returns SavedSearchId. Unlike GetCurrentSearchId, this ignores TemporarySearchId and
			// can return null.
			get { return (SearchId == null ? SavedSearchId : SearchId); }
		}

		/// <summary>
		/// Returns true if the FixedRecordIdList has items
		/// </summary>
		public bool HasFixedRecordIdList
		{
			// This is true for any non-empty list, with no upper limit. Use
			// HasValidFixedRecordList when the count must stay under MaxViewableRecords.
			get { return (FixedRecordIdList == null || FixedRecordIdList.Items.Count <= 0 ? false : true); }
		}

		/// <summary>
		/// Determines if there is a valid amount of records in the FixedRecordIdList
		/// </summary>
		public bool HasValidFixedRecordList
		{
			get
			{
				bool result;

				// A list counts as valid only with 1 to 499 items. A list of exactly
				// MaxViewableRecords (500) fails, as does an empty or null list.
				// HasFixedRecordIdList is still true for lists of 500 or more.
				result = FixedRecordIdList != null &&
				         FixedRecordIdList.Items.Count > 0 &&
				         FixedRecordIdList.Items.Count < MaxViewableRecords;

				return result;
			}
		}

		#region Grop Criteria Properties

		/// <summary>
		/// Has Details Criteria
		/// </summary>
		[IgnoreDataMember]
		public bool HasAnyDetailsCriteria
		{
			get
			{
				// Both parts are combined with OR, so a derived override can add detail criteria
				// but cannot hide the base ones.
				return HasBaseDetailsCriteria() || HasSearchDetailsCriteria();
			}
		}

        /// <summary>
        /// Has Skills Criteria
        /// </summary>
		[IgnoreDataMember]
        public bool HasAnySkillsCriteria
        {
            get
            {
                return HasBaseSkillCriteria() || HasSearchSkillsCriteria();
            }
        }

        /// <summary>
        /// Has Employment Criteria
        /// </summary>
		[IgnoreDataMember]
        public bool HasAnyEmploymentCriteria
        {
            get
            {
                return HasBaseEmploymentCriteria() || HasSearchEmploymentCriteria();
            }
        }

        /// <summary>
        /// Has GeoLocation Criteria
        /// </summary>
		[IgnoreDataMember]
        public bool HasAnyGeolocationCriteria
        {
            get
            {
                // Unlike ShouldSerializeGeoLocation, this has no null check, so assigning a null
                // GeoLocation makes this flag throw.
                return GeoLocation.HasValue;
            }
        }
        
        /// <summary>
        /// Has Marketing Criteria
        /// </summary>
		[IgnoreDataMember]
        public bool HasMarketingCriteria
        {
            get
            {
                return HasBaseMarketingCriteria() || HasSearchMarketingCriteria();
            }
        }

        /// <summary>
        /// Has any criteria
        /// </summary>

		[IgnoreDataMember]
        public bool HasCriteria
		{
			get
			{
				// True when either the base members or the derived class's own members are filled.
				// Each derived class must answer HasSearchCriteria for the members it adds, or a
				// search on those alone looks empty.
				return HasBaseSearchCriteria() || HasSearchCriteria();
			}
		}

		/// <summary>
		/// Has other criteria
		/// </summary>
		[IgnoreDataMember]
		public bool HasOtherCriteria
		{
			get
			{
				// By default only the skills option part counts as "other" criteria. Derived
				// classes may widen this.
				return HasOtherSearchCriteria();
			}
		}

		#endregion
		
		#region IBaseSearchParameters Interface Implementation
        /// <summary>
        /// Used to set the CreatedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.CreatedDateRange
        {
            get { return CreatedDateRange; }
            // The cast means an interface setter accepts only the concrete SearchDateRange. Any
            // other ISearchDateRange implementation throws InvalidCastException, while null passes
            // through. The same applies to every typed setter below.
            set { CreatedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the ModifiedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.ModifiedDateRange
        {
            get { return ModifiedDateRange; }
            set { ModifiedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the ArchivedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.ArchivedDateRange
        {
            get { return ArchivedDateRange; }
            set { ArchivedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the SubmittedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.SubmittedDateRange
        {
            get { return SubmittedDateRange; }
            set { SubmittedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the MarketedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.MarketedDateRange
        {
            get { return MarketedDateRange; }
            set { MarketedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the OfferDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.OfferDateRange
        {
            get { return OfferDateRange; }
            set { OfferDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the InterviewDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.InterviewDateRange
        {
            get { return InterviewDateRange; }
            set { InterviewDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the LastContactedDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.LastContactedDateRange
        {
            get { return LastContactedDateRange; }
            set { LastContactedDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the JobDateRange.
        /// </summary>
        ISearchDateRange IBaseSearchParameters.JobDateRange
        {
            get { return JobDateRange; }
            set { JobDateRange = (SearchDateRange)value; }
        }

        /// <summary>
        /// Used to set the ActiveState.
        /// </summary>
        SearchValueType? IBaseSearchParameters.ActiveState
        {
            get { return ActiveState; }
            set { ActiveState = value; }
        }

        /// <summary>
        /// Used to set the AccessGroupList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.AccessGroupList
        {
            get { return AccessGroupList; }
            set { AccessGroupList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the AccessGroupUserId.
        /// </summary>
        int? IBaseSearchParameters.AccessGroupUserId
        {
            get { return AccessGroupUserId; }
            set { AccessGroupUserId = value; }
        }

        /// <summary>
        /// Used to set the RecordGroupList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.RecordGroupList
        {
            get { return RecordGroupList; }
            set { RecordGroupList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the StatusList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.StatusList
        {
            get { return StatusList; }
            set { StatusList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the TypeList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.TypeList
        {
            get { return TypeList; }
            set { TypeList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the GenderList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.GenderList
        {
            get { return GenderList; }
            set { GenderList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the JobFunctionList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.JobFunctionList
        {
            get { return JobFunctionList; }
            set { JobFunctionList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the IndustryTypeList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.IndustryTypeList
        {
            get { return IndustryTypeList; }
            set { IndustryTypeList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the BusinessTypeList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.BusinessTypeList
        {
            get { return BusinessTypeList; }
            set { BusinessTypeList = (SearchListOption)value; }
        }
        
        /// <summary>
        /// Used to set the CareerLevelList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.CareerLevelList
        {
            get { return CareerLevelList; }
            set { CareerLevelList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the CategoryList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.CategoryList
        {
            get { return CategoryList; }
            set { CategoryList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the BrandList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.BrandList
        {
            get { return BrandList; }
            set { BrandList = (SearchListOption)value; }
        }

        /// <summary>
        /// Gets or sets the fixed records id list for searching a specific list.
        /// </summary>
        ISearchListOption IBaseSearchParameters.FixedRecordIdList
        {
            get { return FixedRecordIdList; }
            set { FixedRecordIdList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the CreatedUserList.
        /// </summary>
        ISearchListOption IBaseSearchParameters.CreatedUserList
        {
            get { return CreatedUserList; }
            set { CreatedUserList = (SearchListOption)value; }
        }

        /// <summary>
        /// Used to set the IndustryOld.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.IndustryOld
        {
            get { return IndustryOld; }
            set { IndustryOld = (TextSearchOptionString)value; }
        }


        /// <summary>
        /// Used to set the ShortComment.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.ShortComment
        {
            get { return ShortComment; }
            set { ShortComment = (TextSearchOptionString)value; }
        }

        /// <summary>
        /// Gets a list of search ids to include
        /// </summary>
        string IBaseSearchParameters.IncludeSearchIds
        {
            // This exposes the comma-joined form of the private helper for the interface. It is
            // read-only and derived from IncludeSearchIdList.
            get { return IncludeSearchIds; }
        }

        /// <summary>
        /// Gets a list of search ids to exclude
        /// </summary>
        string IBaseSearchParameters.ExcludeSearchIds
        {
            get { return ExcludeSearchIds; }
        }

        /// <summary>
        /// Used to set the IncludeSearchIdList.
        /// </summary>
        IList<int> IBaseSearchParameters.IncludeSearchIdList
        {
            get { return IncludeSearchIdList; }
            // Only a List<int> is accepted. Another IList<int>, such as an array, throws here.
            set { IncludeSearchIdList = (List<int>)value; }
        }

        /// <summary>
        /// Used to set the ExcludeSearchIdList.
        /// </summary>
        IList<int> IBaseSearchParameters.ExcludeSearchIdList
        {
            get { return ExcludeSearchIdList; }
            set { ExcludeSearchIdList = (List<int>)value; }
        }

        /// <summary>
        /// Used to set the IntersectionInclude.
        /// </summary>
        bool IBaseSearchParameters.IntersectionInclude
        {
            get { return IntersectionInclude; }
            set { IntersectionInclude = value; }
        }

        /// <summary>
        /// Used to set the IntersectionExclude.
        /// </summary>
        bool IBaseSearchParameters.IntersectionExclude
        {
            get { return IntersectionExclude; }
            set { IntersectionExclude = value; }
        }

        /// <summary>
        /// Used to set the JobTitle.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.JobTitle
        {
            get { return JobTitle; }
            set { JobTitle = (TextSearchOptionString)value; }
        }

        /// <summary>
        /// Used to set the CompanyName.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.CompanyName
        {
            get { return CompanyName; }
            set { CompanyName = (TextSearchOptionString)value; }
        }

        /// <summary>
        /// Used to set the Telephone.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.Telephone
        {
            get { return Telephone; }
            set { Telephone = (TextSearchOptionString)value; }
        }

        /// <summary>
        /// Used to set the Email.
        /// </summary>
        ITextSearchOptionString IBaseSearchParameters.Email
        {
            get { return Email; }
            set { Email = (TextSearchOptionString)value; }
        }

        /// <summary>
        /// Used to set the TotalRecordCount.
        /// </summary>
		int IBaseSearchParameters.TotalRecordCount
        {
			get { return TotalRecordCount; }
			set { TotalRecordCount = value; }
        }

        /// <summary>
        /// Used to set the SearchResultCount.
        /// </summary>
		int IBaseSearchParameters.SearchResultCount
        {
			get { return SearchResultCount; }
			set { SearchResultCount = value; }
        }

        /// <summary>
        /// Used to set the TotalResult.
        /// </summary>
		int IBaseSearchParameters.TotalResult
        {
			get { return TotalResult; }
			set { TotalResult = value; }
        }

        /// <summary>
        /// Used to set the MinRank.
        /// </summary>
		int IBaseSearchParameters.MinRank
        {
			get { return MinRank; }
			set { MinRank = value; }
        }

        /// <summary>
        /// Used to set the MaxRank.
        /// </summary>
		int IBaseSearchParameters.MaxRank
        {
			get { return MaxRank; }
			set { MaxRank = value; }
        }
        
        /// <summary>
        /// Used to set the TableId.
        /// </summary>
		DramevioTableId IBaseSearchParameters.TableId
        {
			get { return TableId; }
			set { TableId = value; }
        }

        /// <summary>
        /// Used to set the CreatedUserId.
        /// </summary>
        int? IBaseSearchParameters.CreatedUserId
        {
            get { return CreatedUserId; }
            set { CreatedUserId = value; }
        }

        /// <summary>
        /// Used to set the SearchName.
        /// </summary>
        string IBaseSearchParameters.SearchName
        {
            get { return SearchName; }
            set { SearchName = value; }
        }

        /// <summary>
        /// Used to set the SearchDescription.
        /// </summary>
		string IBaseSearchParameters.SearchDescription
        {
			get { return SearchDescription; }
			set { SearchDescription = value; }
        }

        /// <summary>
        /// Used to set the SearchDefinition.
        /// </summary>
        string IBaseSearchParameters.SearchDefinition
        {
			get { return SearchDefinition; }
			set { SearchDefinition = value; }
        }

        /// <summary>
        /// Used to set the SearchId.
        /// </summary>
        int? IBaseSearchParameters.SearchId
        {
			get { return SearchId; }
			set { SearchId = value; }
        }

        /// <summary>
        /// Used to set the RecordId.
        /// </summary>
        int? IBaseSearchParameters.RecordId
        {
			get { return RecordId; }
			set { RecordId = value; }
        }

        /// <summary>
        /// Used to set the MaxRows.
        /// </summary>
        int? IBaseSearchParameters.MaxRows
        {
			get { return MaxRows; }
			set { MaxRows = value; }
        }

        /// <summary>
        /// Gets or sets the assignee options
        /// </summary>
		ISearchAssigneeParameters IBaseSearchParameters.AssigneeList
        {
            get { return AssigneeList; }
            set { AssigneeList = (SearchAssigneeParameters) value; }
        }

        /// <summary>
        /// Gets or sets the restrictions options
        /// </summary>
		ISearchRestrictionParameters IBaseSearchParameters.Restrictions
        {
            get { return Restrictions; }
            set { Restrictions = (SearchRestrictionParameters)value; }
        }

        /// <summary>
        /// Gets or sets the geo location options
        /// </summary>
		ISearchGeoLocationParameters IBaseSearchParameters.GeoLocation
        {
            get { return GeoLocation; }
            set { GeoLocation = (SearchGeoLocationParameters)value; }
        }

        /// <summary>
        /// Gets or sets the marketing options
        /// </summary>
		ISearchMarketingParameters IBaseSearchParameters.Marketing
        {
            get { return Marketing; }
            set { Marketing = (SearchMarketingParameters)value; }
        }

        /// <summary>
        /// Gets or sets the sector options
        /// </summary>
		IBusinessSectorSearchParameter IBaseSearchParameters.Sector
        {
            get { return Sector; }
            set { Sector = (BusinessSectorSearchParameter)value; }
        }

        /// <summary>
        /// Gets or sets the summary options
        /// </summary>
		ISummarySearchParameters IBaseSearchParameters.Summary
        {
            get { return Summary; }
            set { Summary = (SummarySearchParameters)value; }
        }

        /// <summary>
        /// Gets or sets the keyword options
        /// </summary>
		IKeywordCustomFieldParameters IBaseSearchParameters.Skills
        {
            get { return Skills; }
            set { Skills = (KeywordCustomFieldParameters)value; }
        }

        /// <summary>
        /// Gets or sets the payment options
        /// </summary>
		ISearchPaymentParameters IBaseSearchParameters.Payment
        {
            get { return Payment; }
            set { Payment = (SearchPaymentParameters)value; }
        }

        /// <summary>
        /// Gets or sets the terms options
        /// </summary>
		ITermSearchParameters IBaseSearchParameters.Terms
        {
            get { return Terms; }
            set { Terms = (TermSearchParameters)value; }
        }

        /// <summary>
        /// Gets or sets the Department search option. For Companies
        /// </summary>
		ITextSearchOptionString IBaseSearchParameters.Department
        {
            get { return Department; }
            set { Department = (TextSearchOptionString)value; }
        }
        #endregion
        
        #region Protected Methods

        /// <summary>
        /// Check to see if the criteria is valid for this derived class
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckCriteriaValid()
        {
            // The base accepts any criteria. A derived class overrides this to block a search, and
            // IsCriteriaValid reflects that override.
            return true;
        }

        /// <summary>
		/// Method that returns true if the Search Detail items have values
		/// </summary>
		/// <returns></returns>
		protected virtual bool HasSearchDetailsCriteria()
		{
			// The base adds nothing to the details group. The base members are covered by
			// HasBaseDetailsCriteria.
			return false;
		}

		/// <summary>
		/// Method that returns true if any of the skills items have values
		/// </summary>
		/// <returns></returns>
		protected virtual bool HasSearchSkillsCriteria()
		{
            return false;
		}

		/// <summary>
		/// Method that returns true if any of the Employment items have values
		/// </summary>
		/// <returns></returns>
		protected virtual bool HasSearchEmploymentCriteria()
		{
            return false;
		}

		/// <summary>
		/// Method that returns true if any of the marketing items have values
		/// </summary>
		/// <returns></returns>
		protected virtual bool HasSearchMarketingCriteria()
		{
            return false;
		}

		/// <summary>
		/// Determines if the Other criteria has a value
		/// </summary>
		/// <returns></returns>
		protected virtual bool HasOtherSearchCriteria()
		{
            // This throws if Skills was set to null.
            return Skills.HasOptionValue;
		}

		/// <summary>
		/// Returns true if any of the criteria properties are valid
		/// </summary>
		/// <returns></returns>
		private bool HasBaseSearchCriteria()
		{
			bool result = true;

			// Every member read here is dereferenced without a null check. A derived class or
			// interface setter that assigns null to any of them makes HasCriteria throw. The
			// constructor fills all of them.
			result = 
				JobTitle.HasValue || 
				Email.HasValue ||
				Skills.HasValue ||
				ActiveState.GetValueOrDefault() != SearchValueType.No ||
                Payment.HasValue ||
				Terms.HasValue ||
                CreatedDateRange.HasValue ||
                ModifiedDateRange.HasValue ||
                LastContactedDateRange.HasValue ||
                ArchivedDateRange.HasValue ||
                MarketedDateRange.HasValue ||
                OfferDateRange.HasValue ||
                SubmittedDateRange.HasValue ||
                InterviewDateRange.HasValue ||
                JobDateRange.HasValue ||
                AccessGroupList.HasValue ||
                RecordGroupList.HasValue ||
                StatusList.HasValue ||
                TypeList.HasValue ||
                CareerLevelList.HasValue ||
                GenderList.HasValue ||
                CategoryList.HasValue ||
                BrandList.HasValue ||
                AssigneeList.RecordOwnerList.HasValue ||
				CreatedUserList.HasValue ||
				IndustryTypeList.HasValue ||
				BusinessTypeList.HasValue ||
				(IncludeSearchIdList != null && IncludeSearchIdList.Count > 0) ||
				(ExcludeSearchIdList != null && ExcludeSearchIdList.Count > 0) ||
				GeoLocation.HasValue || Marketing.HasValue || Sector.HasValue ||  
                JobFunctionList.HasValue || ShortComment.HasValue || Summary.HasValue || Telephone.HasValue ||
                CompanyName.HasValue || Department.HasValue ||
                Restrictions.HasValue ||
                FixedRecordIdList.HasValue;

			return result;
		}

		/// <summary>
		/// Returns true if any of the Details are filled
		/// </summary>
		private bool HasBaseDetailsCriteria()
		{
            // Only these four members make up the base details group. The remaining members count
            // toward HasCriteria but not toward any group flag.
            return StatusList.HasValue || CareerLevelList.HasValue || Summary.HasValue || CreatedUserList.HasValue;
		}

		/// <summary>
		/// Returns true if any of the Skill values have values
		/// </summary>
		private bool HasBaseSkillCriteria()
		{
            return Skills.HasValue;
		}

		/// <summary>
		/// Returns true if any of the Employment values have values
		/// </summary>
		private bool HasBaseEmploymentCriteria()
		{
            // Payment is counted in the employment group, not in a pay group of its own.
            return Sector.HasValue || IndustryTypeList.HasValue || BusinessTypeList.HasValue ||
                           CompanyName.HasValue || JobTitle.HasValue || JobFunctionList.HasValue || Payment.HasValue;
		}

		/// <summary>
		/// Returns true if any of the Marketing criteria values have values
		/// </summary>
		/// <returns></returns>
		private bool HasBaseMarketingCriteria()
		{
            return Marketing.HasValue;
		}

		#endregion
	}
}
