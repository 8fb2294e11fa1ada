/*
 * Runs an applicant search by turning the criteria held in an IApplicantSearchParameters object
 * into named input parameters and passing them to the stored procedure ip_SearchApplicantSelect.
 * The single method reads values from the nested criteria objects on the parameter object, adds
 * the current user's id from a static proxy and the grace-period month count from the global
 * settings, and then appends the compliance criteria to the same list. The execution result and
 * the same parameter object then go to ProcessSearchResult, whose output becomes the method's
 * return value. Every parameter is created with ParameterDirection.Input, so no value comes back
 * through the parameter list.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// The list initializer reads every nested criteria object on dto, so dto and each
        /// reference it dereferences must be non-null. That includes Name, Telephone, Email,
        /// Skills.LastCvDateRange, AssigneeList.RecordOwnerList and the six PlacementTypes period
        /// objects. If any of them is null, a NullReferenceException stops the method while the
        /// list is still being built, before any command runs. StaticUserProxy.UserProxy.User is
        /// dereferenced in the same expression, so a current user must already be set on that
        /// static proxy. Its Id is sent as UserId next to the criteria.
        /// </summary>
        public ISearchRecordResultDto RunApplicantSearch(IApplicantSearchParameters dto)
        {
            // The settings manager comes from the IoC container on every call, so an
            // IGlobalSettingManager must be registered before this method runs. Only one value is
            // taken from it: General.GracePeriodsMonths, which is sent under the parameter name
            // GracePeriodMonths next to the IsWithinGracePeriod flag from dto.Restrictions. The
            // value is read when the list is built, so a changed setting takes effect on the next
            // search run and not on one already executing.
            var settingManager = IoC.Resolve<IGlobalSettingManager>();
            // Most criteria take one of a few shapes. A free-text value is sent as SearchString
            // with an IsNoneAssigned flag, and Telephone and Email also send SearchExtraString as
            // TelephoneStart and Domain. A pick list is sent as IdStringList with a
            // SearchValueType option. A date range is sent as a From/To/Option triple. The
            // Summary, Keyword and UDF filters are sent as First/Next pairs, built by calling one
            // method twice with dto.TableId, first with true and then with false. Most options are
            // cast to int, so an enum member whose underlying value is 2 arrives as 2. AgeOption
            // uses int?, so a null option is sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Name", dto.Name.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("CheckPreviousNames", dto.CheckPreviousNames,
                                  ParameterDirection.Input),
                new DataParameter("Telephone", dto.Telephone.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("TelephoneStart", dto.Telephone.SearchExtraString,
                                  ParameterDirection.Input),
                new DataParameter("HasNoTelephone", dto.Telephone.IsNoneAssigned,
                                  ParameterDirection.Input),
                new DataParameter("Email", dto.Email.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("Domain", dto.Email.SearchExtraString,
                                  ParameterDirection.Input),
                new DataParameter("HasNoEmail", dto.Email.IsNoneAssigned,
                                  ParameterDirection.Input),
                new DataParameter("GenderIdList", dto.GenderList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("GenderOption", dto.GenderList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("StatusItemIdList", dto.StatusList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("StatusItemOption", (int) dto.StatusList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("RecordGroupIdList", dto.RecordGroupList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("RecordGroupOption", (int) dto.RecordGroupList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("AssigneeIdList", dto.AssigneeList.RecordOwnerList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("AssigneeOption", (int) dto.AssigneeList.RecordOwnerList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("AssigneeType", (int) dto.AssigneeList.AssigneeType,
                                  ParameterDirection.Input),
                new DataParameter("AgeFrom", dto.Age.SearchAgeFrom,
                                  ParameterDirection.Input),
                new DataParameter("AgeTo", dto.Age.SearchAgeTo,
                                  ParameterDirection.Input),
                new DataParameter("AgeOption", (int?) dto.Age.SearchAgeOption,
                                  ParameterDirection.Input),
                new DataParameter("NationalityIdList", dto.SearchNationalityListIds,
                                  ParameterDirection.Input),
                new DataParameter("NationalityOption", (int) dto.SearchNationalityValueType,
                                  ParameterDirection.Input),
                new DataParameter("CareerLevelIdList", dto.CareerLevelList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("CareerLevelOption", (int) dto.CareerLevelList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("ShortComment", dto.ShortComment.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("HasNoShortComment", dto.ShortComment.IsNoneAssigned,
                                  ParameterDirection.Input),
                new DataParameter("NoSource", dto.Additional.HasNoSource,
                                  ParameterDirection.Input),
                new DataParameter("YearsExperienceOption", dto.YearsExperience.SearchYearsOption,
                                  ParameterDirection.Input),
                new DataParameter("YearsExperience", dto.YearsExperience.SearchYearsExperience,
                                  ParameterDirection.Input),
                new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("AccessGroupOption", (int)dto.AccessGroupList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id,
                                  ParameterDirection.Input),
                new DataParameter("ProfileSQLFirst", dto.Summary.SummarySearchTextSql(dto.TableId, true),
                                  ParameterDirection.Input),
                new DataParameter("ProfileSQLNext", dto.Summary.SummarySearchTextSql(dto.TableId, false),
                                  ParameterDirection.Input),
                new DataParameter("ProfileOption", dto.Summary.SummaryOption,
                                  ParameterDirection.Input),
                new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId,
                                  ParameterDirection.Input),
                new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("CreatedByUserOption", (int) dto.CreatedUserList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("SubmittedFrom", dto.SubmittedDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("SubmittedTo", dto.SubmittedDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("SubmittedOption", (int) dto.SubmittedDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("LastContactedFrom", dto.LastContactedDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("LastContactedTo", dto.LastContactedDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("LastContactedOption", (int) dto.LastContactedDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("InterviewFrom", dto.InterviewDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("InterviewTo", dto.InterviewDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("InterviewOption", (int) dto.InterviewDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("ArchivedFrom", dto.ArchivedDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("ArchivedTo", dto.ArchivedDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("ArchivedOption", dto.ArchivedDateRange.ArchiveState,
                                  ParameterDirection.Input),
                new DataParameter("OfferFrom", dto.OfferDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("OfferTo", dto.OfferDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("OfferOption", (int) dto.OfferDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("MarketedFrom", dto.MarketedDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("MarketedTo", dto.MarketedDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("MarketedOption", (int) dto.MarketedDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("LastCVFrom", dto.Skills.LastCvDateRange.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("LastCVTo", dto.Skills.LastCvDateRange.SearchTo,
                                  ParameterDirection.Input),
                new DataParameter("LastCvOption", (int) dto.Skills.LastCvDateRange.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("CVTextSQLFirst", dto.Skills.CvTextSqlFirst,
                                  ParameterDirection.Input),
                new DataParameter("CVTextSQLNext", dto.Skills.CvTextSqlNext,
                                  ParameterDirection.Input),
                new DataParameter("KeywordSearchSQLFirst", dto.Skills.KeywordSql(dto.TableId, true),
                                  ParameterDirection.Input),
                new DataParameter("KeywordSearchSQLNext", dto.Skills.KeywordSql(dto.TableId, false),
                                  ParameterDirection.Input),
                new DataParameter("KeywordOption", dto.Skills.SearchKeywordOption,
                                  ParameterDirection.Input),
                new DataParameter("UDFSQLFirst", dto.Skills.UserFieldSql(dto.TableId, true),
                                  ParameterDirection.Input),
                new DataParameter("UDFSQLNext", dto.Skills.UserFieldSql(dto.TableId, false),
                                  ParameterDirection.Input),
                new DataParameter("SkillAndOr", dto.Skills.SearchAndOrOption,
                                  ParameterDirection.Input),
                new DataParameter("EmploymentTypeOption", dto.SearchEmploymentOption,
                                  ParameterDirection.Input),
                new DataParameter("SectorOption", dto.Sector.SectorTypeOption,
                                  ParameterDirection.Input),
                new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector,
                                  ParameterDirection.Input),
                new DataParameter("IncludePrivateSector", dto.Sector.SearchIncludePrivateSector,
                                  ParameterDirection.Input),
                new DataParameter("IncludeNotForProfitSector", dto.Sector.SearchIncludeNotForProfitSector,
                                  ParameterDirection.Input),
                new DataParameter("IndustryIdList", dto.IndustryTypeList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("IndustryOption", dto.IndustryTypeList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("BusinessTypeIdList", dto.BusinessTypeList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("BusinessTypeOption", (int) dto.BusinessTypeList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("ApplicantTypeIdList", dto.TypeList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("ApplicantTypeOption", (int) dto.TypeList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("CompanyName", dto.CompanyName.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("CompanyNameOption", dto.CompanyName.SearchValueOption,
                                  ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle.SearchString,
                                  ParameterDirection.Input),
                new DataParameter("HasNoJobTitle", dto.JobTitle.IsNoneAssigned,
                                  ParameterDirection.Input),
                new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("JobFunctionOption", (int) dto.JobFunctionList.SearchValueType,
                                  ParameterDirection.Input),
                new DataParameter("WorkTypeOption", dto.WorkTypes.SearchWorkTypeOption,
                                  ParameterDirection.Input),
                new DataParameter("IsContractRequired", dto.WorkTypes.SearchIncludeContract,
                                  ParameterDirection.Input),
                new DataParameter("IsPermanentRequired", dto.WorkTypes.SearchIncludePermanent,
                                  ParameterDirection.Input),
                new DataParameter("IsTemporaryRequired", dto.WorkTypes.SearchIncludeTemporary,
                                  ParameterDirection.Input),
                new DataParameter("WorkCapacityOption", dto.WorkTypes.SearchWorkCapacityOption,
                                  ParameterDirection.Input),
                new DataParameter("IsFullTimeRequired", dto.WorkTypes.SearchRequiresFullTime,
                                  ParameterDirection.Input),
                new DataParameter("IsPartTimeRequired", dto.WorkTypes.SearchRequiresPartTime,
                                  ParameterDirection.Input),
                new DataParameter("PayFrom", dto.Payment.SearchPayFrom,
                                  ParameterDirection.Input),
                new DataParameter("PayTo", dto.Payment.SearchPayTo,
                                  ParameterDirection.Input),
                new DataParameter("PayInterval", dto.Payment.SearchPayInterval,
                                  ParameterDirection.Input),
                new DataParameter("PayCurrencyId", dto.Payment.SearchPayCurrencyId,
                                  ParameterDirection.Input),
                new DataParameter("HasNoPayment", dto.Payment.HasNoPayment,
                                  ParameterDirection.Input),
                new DataParameter("WorkArrangementsOption", dto.WorkTypes.SearchWorkArrangementsOption,
                                  ParameterDirection.Input),
                new DataParameter("WillWorkFromHome", dto.WorkTypes.SearchWillWorkOnFromHome,
                                  ParameterDirection.Input),
                new DataParameter("WillWorkHybrid", dto.WorkTypes.SearchWillWorkOnHybrid,
                                  ParameterDirection.Input),
                new DataParameter("WillWorkOnSite", dto.WorkTypes.SearchWillWorkOnSite,
                                  ParameterDirection.Input),
                new DataParameter("RestrictedFromRecruitment", dto.Restrictions.IsRestrictedFromRecruitment,
                                  ParameterDirection.Input),
                new DataParameter("RestrictedFromCompanyContact", dto.Restrictions.SearchIsRestrictedFromCompanyContact,
                                  ParameterDirection.Input),
                new DataParameter("RestrictedFromCompanyId", dto.Restrictions.SearchCompanyId,
                                  ParameterDirection.Input),
                new DataParameter("RestrictedFromContactId", dto.Restrictions.SearchContactId,
                                  ParameterDirection.Input),
                new DataParameter("IsWithinRebatePeriod", dto.Restrictions.IsWithinRebatePeriod,
                                  ParameterDirection.Input),
                new DataParameter("IsWithinGracePeriod", dto.Restrictions.IsWithinGracePeriod,
                                  ParameterDirection.Input),
                new DataParameter("GracePeriodMonths", settingManager.General.GracePeriodsMonths,
                                  ParameterDirection.Input),
                new DataParameter("HasLiveOffer", dto.Restrictions.HasLiveJobOffer,
                                  ParameterDirection.Input),
                new DataParameter("HasLiveInterview", dto.Restrictions.HasLiveInterview,
                                  ParameterDirection.Input),
                new DataParameter("HasLiveCvSubmission", dto.Restrictions.HasLiveCvSubmission,
                                  ParameterDirection.Input),
                new DataParameter("PlacementTypeOption", dto.PlacementTypes.PlacementTypeOption,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalPastPermanent", dto.PlacementTypes.ExternalPast.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalPastTemporary", dto.PlacementTypes.ExternalPast.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalPastContract", dto.PlacementTypes.ExternalPast.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalCurrentPermanent", dto.PlacementTypes.ExternalCurrent.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalCurrentTemporary", dto.PlacementTypes.ExternalCurrent.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalCurrentContract", dto.PlacementTypes.ExternalCurrent.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalFuturePermanent", dto.PlacementTypes.ExternalFuture.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalFutureTemporary", dto.PlacementTypes.ExternalFuture.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasExternalFutureContract", dto.PlacementTypes.ExternalFuture.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalPastPermanent", dto.PlacementTypes.InternalPast.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalPastTemporary", dto.PlacementTypes.InternalPast.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalPastContract", dto.PlacementTypes.InternalPast.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalCurrentPermanent", dto.PlacementTypes.InternalCurrent.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalCurrentTemporary", dto.PlacementTypes.InternalCurrent.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalCurrentContract", dto.PlacementTypes.InternalCurrent.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalFuturePermanent", dto.PlacementTypes.InternalFuture.HasPermanent,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalFutureTemporary", dto.PlacementTypes.InternalFuture.HasTemporary,
                                  ParameterDirection.Input),
                new DataParameter("HasInternalFutureContract", dto.PlacementTypes.InternalFuture.HasContract,
                                  ParameterDirection.Input),
                new DataParameter("AvailabilityFrom", dto.Availability.SearchFrom,
                                  ParameterDirection.Input),
                new DataParameter("AvailabilityUnknown", dto.Availability.IsAvailabilityUnknown,
                                  ParameterDirection.Input),
                new DataParameter("AvailabilityNoticeDays", dto.Availability.SearchNoticeDays,
                                  ParameterDirection.Input),
                new DataParameter("AvailabilityNoticeWeeks", dto.Availability.SearchNoticeWeeks,
                                  ParameterDirection.Input),
                new DataParameter("AvailabilityNoticeMonths", dto.Availability.SearchNoticeMonths,
                                  ParameterDirection.Input),
                new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString,
                                  ParameterDirection.Input),
                new DataParameter("Address", dto.GeoLocation.SearchAddressString,
                                  ParameterDirection.Input),
                new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId,
                                  ParameterDirection.Input),
                new DataParameter("GeoLocationRadius", dto.GeoLocation.SearchGeoLocationRadius,
                                  ParameterDirection.Input),
                new DataParameter("GeoLocationOption", dto.GeoLocation.SearchGeoLocationOption,
                                  ParameterDirection.Input),
                new DataParameter("WillingToRelocate", dto.GeoLocation.SearchIncludeThoseWillingToRelocate,
                                  ParameterDirection.Input),
                new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption,
                                  ParameterDirection.Input),
                new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption,
                                  ParameterDirection.Input),
                new DataParameter("LocationId", dto.GeoLocation.SearchLocationId,
                                  ParameterDirection.Input),
                new DataParameter("LocationOption", dto.GeoLocation.SearchLocationOption,
                                  ParameterDirection.Input),
                new DataParameter("LocationCheckOption", dto.GeoLocation.LocationCheckOption,
                                  ParameterDirection.Input),
                new DataParameter("CheckEmailMarketing", dto.Marketing.CheckEmailMarketingValue,
                                  ParameterDirection.Input),
                new DataParameter("CheckCvMarketing", dto.Marketing.CheckCvMarketingValue,
                                  ParameterDirection.Input),
                new DataParameter("CheckPostMarketing", dto.Marketing.CheckPostMarketingValue,
                                  ParameterDirection.Input),
                new DataParameter("CheckSmsMarketing", dto.Marketing.CheckSmsMarketingValue,
                                  ParameterDirection.Input),
                new DataParameter("CheckConsentFromDate", dto.Marketing.CheckConsentFromDate,
                                  ParameterDirection.Input),
                new DataParameter("CheckConsentToDate", dto.Marketing.CheckConsentToDate,
                                  ParameterDirection.Input),
                new DataParameter("MarketingAndOr", dto.Marketing.AndOrOption,
                                  ParameterDirection.Input),

                new DataParameter("MaxRows", dto.MaxRows,
                                  ParameterDirection.Input),
                new DataParameter("SearchDefinition", dto.SearchDefinition,
                                  ParameterDirection.Input),
                new DataParameter("SearchDescription", dto.SearchDescription,
                                  ParameterDirection.Input),
                new DataParameter("SearchId", dto.CurrentSearchId,
                                  ParameterDirection.Input),
                new DataParameter("SearchName", dto.SearchName,
                                  ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId,
                                  ParameterDirection.Input),
                new DataParameter("MaxStoredResults", dto.MaxStoredResults,
                                  ParameterDirection.Input),
                new DataParameter("SavedSearchId", dto.SavedSearchId,
                                  ParameterDirection.Input),
                new DataParameter("LastSearchId", dto.LastSearchId,
                                  ParameterDirection.Input),
                new DataParameter("RestrictToIdList", dto.FixedRecordIdList.IdStringList,
                                  ParameterDirection.Input),
                new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds,
                                  ParameterDirection.Input),
                new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds,
                                  ParameterDirection.Input),
                new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude,
                                  ParameterDirection.Input),
                new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude,
                                  ParameterDirection.Input),
            };

            #region Compliance

            // The compliance criteria are appended with Add after the initializer has finished. In
            // the list they therefore come after every other entry, including the
            // IncludeSearchIdList, ExcludeSearchIdList and the two intersection flags. Nine
            // compliance entries are added in total. Using Add instead of the initializer changes
            // only where these entries sit in the list, not how each DataParameter is built.
            // ComplianceTableId is read from ComplianceSearchTableId, which is a separate property
            // from the TableId sent in the initializer. The compliance table and the searched
            // table are therefore set independently, and the two values can differ on the same
            // run.
            parameters.Add(new DataParameter("ComplianceTableId", dto.ComplianceSearchTableId, ParameterDirection.Input));
            // ComplianceRecordId is read from ComplianceSearchRecordId. This entry is added on
            // every call, whatever the property holds. The procedure therefore always receives
            // both this parameter and GlobalComplianceRecordId below, even if the caller filled in
            // only one of the two properties.
            parameters.Add(new DataParameter("ComplianceRecordId", dto.ComplianceSearchRecordId, ParameterDirection.Input));
            // GlobalComplianceRecordId is read from GlobalComplianceSearchRecordId, which is a
            // separate property from ComplianceSearchRecordId. Each value is tied to its input
            // only by the name string given here. If the two names are swapped, each id reaches
            // the other input and the search changes without any error being raised.
            parameters.Add(new DataParameter("GlobalComplianceRecordId", dto.GlobalComplianceSearchRecordId, ParameterDirection.Input));
            // The day count is sent exactly as dto holds it, with no arithmetic or range check
            // here. It travels next to the explicit ComplianceStartDate and ComplianceEndDate
            // added below, so the procedure receives both forms of the compliance date window on
            // every call.
            parameters.Add(new DataParameter("ComplianceDateRangeDaysFromStart", dto.ComplianceDateRangeDaysFromStart, ParameterDirection.Input));
            
            // ComplianceSearchWorkType is passed without an int cast, unlike the option values in
            // the initializer. Its value reaches DataParameter in whatever type the property
            // declares.
            parameters.Add(new DataParameter(
                               "ComplianceWorkType",
                               dto.ComplianceSearchWorkType,
                               ParameterDirection.Input
            ));
            // The unverified-compliance flag is read straight from dto and no default is applied
            // in this method. The caller alone decides its value on each run.
            parameters.Add(new DataParameter(
                               "IncludeUnverifiedCompliance",
                               dto.IncludeUnverifiedCompliance,
                               ParameterDirection.Input
            ));
            // ComplianceStartDate is sent exactly as set on dto. It is not compared with the end
            // date or with ComplianceDateRangeDaysFromStart here.
            parameters.Add(new DataParameter(
                               "ComplianceStartDate",
                               dto.ComplianceSearchStartDate,
                               ParameterDirection.Input
            ));
            // ComplianceEndDate is sent exactly as set on dto as well. If the start date is later
            // than the end date, both still reach the procedure unchanged, because this method
            // checks neither date.
            parameters.Add(new DataParameter(
                               "ComplianceEndDate",
                               dto.ComplianceSearchEndDate,
                               ParameterDirection.Input
            ));
            // RequiredCompliantLevel is the last entry added, so it closes the list that
            // ExecuteFirst receives. Any new criterion must be added to the list before the return
            // statement, or it never reaches ip_SearchApplicantSelect.
            parameters.Add(new DataParameter(
                               "RequiredCompliantLevel",
                               dto.RequiredCompliantLevel,
                               ParameterDirection.Input
            ));
            
            #endregion
            
            // Along with the criteria, the list carries the settings of the run itself: MaxRows,
            // MaxStoredResults, SearchDefinition, SearchDescription, SearchName, SearchId (read
            // from CurrentSearchId), SavedSearchId, LastSearchId, and the RestrictToIdList taken
            // from FixedRecordIdList. ExecuteFirst runs ip_SearchApplicantSelect as
            // CommandType.StoredProcedure with the complete list. Its result is handed to
            // ProcessSearchResult together with the same dto, and that call's return value is what
            // the method returns. The command is issued only after every parameter has been built,
            // so a failure while reading the criteria means nothing is executed.
            return ProcessSearchResult(ExecuteFirst("ip_SearchApplicantSelect", parameters, CommandType.StoredProcedure), dto);
        }
    }
}
