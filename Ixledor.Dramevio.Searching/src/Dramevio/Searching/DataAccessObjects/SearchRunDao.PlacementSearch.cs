/*
 * Runs a placement search by turning an IPlacementSearchParameters object into a flat list of
 * named input parameters and executing the stored procedure ip_SearchPlacementSelect with them.
 * Most values come from nested properties of the parameter object. The current user id comes from
 * StaticUserProxy, and the grace period length comes from global settings resolved through IoC.
 * The single row type returned by ExecuteFirst, together with the original parameter object, is
 * passed to ProcessSearchResult, and whatever that returns goes back to the caller. Every
 * parameter is input-only, so the procedure's result reaches this code only through what
 * ExecuteFirst returns.
 */
using System.Collections.Generic;
using System.Data;

using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// Reads every filter in dto at the moment the parameter list is built, so dto must be
        /// non-null. Each nested group it touches must also be non-null, including JobTitle,
        /// Skills, GeoLocation, GeoLocation.Location and AssigneeList.RecordOwnerList. A null
        /// anywhere throws a NullReferenceException before the procedure is called. No default
        /// values are substituted, so a caller that leaves a filter group unset must still supply
        /// an empty object for it.
        /// </summary>
        public ISearchRecordResultDto RunPlacementSearch(IPlacementSearchParameters dto)
        {
            // Resolved on every call instead of being stored, and before the list is built because
            // the GracePeriodMonths entry reads from it. The configured grace period is sent
            // alongside the caller's IsWithinGracePeriod flag, so the grace-period filter always
            // uses the global setting rather than anything in dto.
            IGlobalSettingManager globalSettings = IoC.Resolve<IGlobalSettingManager>();

            // The collection initializer evaluates each value in the order written. The getters
            // and the KeywordSql and UserFieldSql calls therefore run exactly once per search,
            // here and top to bottom. Most option values are enum properties cast to int, while
            // IndustryOption, EmploymentTypeOption and the GeoLocation options are passed as their
            // property values unchanged. KeywordSql and UserFieldSql are each called twice with
            // the same TableId, differing only in the boolean, and the two results fill the First
            // and Next parameters. UserId is taken from StaticUserProxy rather than dto, so a
            // caller cannot choose it through the parameter object. CreatedUserId, by contrast,
            // does come from dto.
            IList<IDataParameter> parameters = new List<IDataParameter>
                                                      {
                                                          new DataParameter("JobTitle", dto.JobTitle.SearchString, ParameterDirection.Input),
                                                          new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("JobFunctionOption", (int) dto.JobFunctionList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("IsContractRequired", dto.WorkTypes.IncludeContract, ParameterDirection.Input),
                                                          new DataParameter("IsPermanentRequired", dto.WorkTypes.IncludePermanent, ParameterDirection.Input),
                                                          new DataParameter("IsTemporaryRequired", dto.WorkTypes.IncludeTemporary, ParameterDirection.Input),
                                                          new DataParameter("CompanyName", dto.CompanyName.SearchString, ParameterDirection.Input),
                                                          new DataParameter("CheckPreviousNames", dto.CheckPreviousNames, ParameterDirection.Input),
                                                          new DataParameter("DepartmentName", dto.Department.SearchString, ParameterDirection.Input),
                                                          new DataParameter("DepartmentOption", (int) dto.Department.SearchValueOption, ParameterDirection.Input),
                                                          new DataParameter("WorkCapacity", (int) dto.WorkCapacity, ParameterDirection.Input),
                                                          new DataParameter("PlacedByUserIdList", dto.PlacedByUserList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("PlacedByUserOption", (int) dto.PlacedByUserList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("StatusIdList", dto.StatusList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("StatusOption", (int) dto.StatusList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("RecordGroupIdList", dto.RecordGroupList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("RecordGroupOption", (int) dto.RecordGroupList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("AssigneeIdList", dto.AssigneeList.RecordOwnerList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("AssigneeOption", (int) dto.AssigneeList.RecordOwnerList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("AssigneeType", (int) dto.AssigneeList.AssigneeType, ParameterDirection.Input),
                                                          new DataParameter("CustomerReference", dto.ClientReference.SearchString, ParameterDirection.Input),
                                                          new DataParameter("CustomerReferenceOption", (int) dto.ClientReference.SearchValueOption, ParameterDirection.Input),
                                                          new DataParameter("CareerLevelIdList", dto.CareerLevelList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("CareerLevelOption", (int) dto.CareerLevelList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector, ParameterDirection.Input),
                                                          new DataParameter("IncludePrivateSector", dto.Sector.SearchIncludePrivateSector, ParameterDirection.Input),
                                                          new DataParameter("IncludeNotForProfitSector", dto.Sector.SearchIncludeNotForProfitSector, ParameterDirection.Input),
                                                          new DataParameter("IndustryIdList", dto.IndustryTypeList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("IndustryOption", dto.IndustryTypeList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("BusinessTypeIdList", dto.BusinessTypeList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("BusinessTypeOption", (int) dto.BusinessTypeList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("PurchaseOrderNumber", dto.PONumber.SearchString, ParameterDirection.Input),
                                                          new DataParameter("PurchaseOrderNumberOption", (int) dto.PONumber.SearchValueOption, ParameterDirection.Input),
                                                          new DataParameter("EmploymentTypeIdList", dto.EmploymentTypeList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("EmploymentTypeOption", dto.EmploymentTypeList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("SplitFeeUserIdList", dto.SplitFees.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("SplitFeeCompanyId", dto.SplitFees.SearchCompanyId, ParameterDirection.Input),
                                                          new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("AccessGroupOption", (int) dto.AccessGroupList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                                                          new DataParameter("PayFrom", dto.Payment.SearchPayFrom, ParameterDirection.Input),
                                                          new DataParameter("PayTo", dto.Payment.SearchPayTo, ParameterDirection.Input),
                                                          new DataParameter("PayInterval", dto.Payment.SearchPayInterval, ParameterDirection.Input),
                                                          new DataParameter("PayCurrencyId", dto.Payment.SearchPayCurrencyId, ParameterDirection.Input),
                                                          new DataParameter("HasRebates", dto.PlacementOptions.HasRebates, ParameterDirection.Input),
                                                          new DataParameter("IsWithinRebatePeriod", dto.PlacementOptions.IsWithinRebatePeriod, ParameterDirection.Input),
                                                          new DataParameter("IsWithinGracePeriod", dto.PlacementOptions.IsWithinGracePeriod, ParameterDirection.Input),
                                                          new DataParameter("GracePeriodMonths", globalSettings.General.GracePeriodsMonths, ParameterDirection.Input),
                                                          new DataParameter("IsExtended", dto.PlacementOptions.IsExtended, ParameterDirection.Input),
                                                          new DataParameter("HasTimesheets", dto.PlacementOptions.HasTimesheets, ParameterDirection.Input),
                                                          new DataParameter("IsFixedFee", dto.PlacementOptions.IsFixedFee, ParameterDirection.Input),
                                                          new DataParameter("IsIntervalCharge", dto.PlacementOptions.IsIntervalCharge, ParameterDirection.Input),
                                                          new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("CreatedByUserOption", (int) dto.CreatedUserList.SearchValueType, ParameterDirection.Input),
                                                          new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input),
                                                          new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input),
                                                          new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                                                          new DataParameter("StartFrom", dto.StartDateRange.SearchFrom, ParameterDirection.Input),
                                                          new DataParameter("StartTo", dto.StartDateRange.SearchTo, ParameterDirection.Input),
                                                          new DataParameter("EndFrom", dto.EndDateRange.SearchFrom, ParameterDirection.Input),
                                                          new DataParameter("EndTo", dto.EndDateRange.SearchTo, ParameterDirection.Input),
                                                          new DataParameter("WorkingFrom", dto.WorkingDateRange.SearchFrom, ParameterDirection.Input),
                                                          new DataParameter("WorkingTo", dto.WorkingDateRange.SearchTo, ParameterDirection.Input),
                                                          new DataParameter("KeywordSearchSQLFirst", dto.Skills.KeywordSql(dto.TableId, true), ParameterDirection.Input),
                                                          new DataParameter("KeywordSearchSQLNext", dto.Skills.KeywordSql(dto.TableId, false), ParameterDirection.Input),
                                                          new DataParameter("KeywordOption", dto.Skills.SearchKeywordOption, ParameterDirection.Input),
                                                          new DataParameter("UDFSQLFirst", dto.Skills.UserFieldSql(dto.TableId, true), ParameterDirection.Input),
                                                          new DataParameter("UDFSQLNext", dto.Skills.UserFieldSql(dto.TableId, false), ParameterDirection.Input),
                                                          new DataParameter("SkillAndOr", dto.Skills.SearchAndOrOption, ParameterDirection.Input),
                                                          new DataParameter("LocationId", dto.GeoLocation.SearchLocationId, ParameterDirection.Input),
                                                          new DataParameter("Address", dto.GeoLocation.SearchAddressString, ParameterDirection.Input),
                                                          new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString, ParameterDirection.Input),
                                                          new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId, ParameterDirection.Input),
                                                          new DataParameter("GeoLocationRadius", dto.GeoLocation.SearchGeoLocationRadius, ParameterDirection.Input),
                                                          new DataParameter("GeoLocationOption", dto.GeoLocation.SearchGeoLocationOption, ParameterDirection.Input),
                                                          new DataParameter("Location", dto.GeoLocation.Location.SearchString, ParameterDirection.Input),
                                                          new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption, ParameterDirection.Input),
                                                          new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption, ParameterDirection.Input),
                                                          new DataParameter("LocationOption", dto.GeoLocation.SearchLocationOption, ParameterDirection.Input),
                                                          new DataParameter("MaxRows", dto.MaxRows, ParameterDirection.Input),
                                                          new DataParameter("SearchDefinition", dto.SearchDefinition, ParameterDirection.Input),
                                                          new DataParameter("SearchDescription", dto.SearchDescription, ParameterDirection.Input),
                                                          new DataParameter("SearchId", dto.CurrentSearchId, ParameterDirection.Input),
                                                          new DataParameter("SearchName", dto.SearchName, ParameterDirection.Input),
                                                          new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                                                          new DataParameter("MaxStoredResults", dto.MaxStoredResults, ParameterDirection.Input),
                                                          new DataParameter("SavedSearchId", dto.SavedSearchId, ParameterDirection.Input),
                                                          new DataParameter("LastSearchId", dto.LastSearchId, ParameterDirection.Input),
                                                          new DataParameter("RestrictToIdList", dto.FixedRecordIdList.IdStringList, ParameterDirection.Input),
                                                          new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds, ParameterDirection.Input),
                                                          new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds, ParameterDirection.Input),
                                                          new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude, ParameterDirection.Input),
                                                          new DataParameter("RecruitmentType", dto.RecruitmentType, ParameterDirection.Input),
                                                          new DataParameter("WillWorkOnSite", dto.WillWorkOnSite, ParameterDirection.Input),
                                                          new DataParameter("WillWorkFromHome", dto.WillWorkFromHome, ParameterDirection.Input),
                                                          new DataParameter("WillWorkHybrid", dto.WillWorkHybrid, ParameterDirection.Input), 
                                                      };

            // The two generic arguments match the interface and concrete result types this DAO's
            // base class is declared with. The same dto is handed on so that ProcessSearchResult
            // can use the request's settings when shaping the outcome. No post-processing happens
            // in this method itself, so anything that should apply to every placement search
            // result belongs in ProcessSearchResult or in the procedure.
            return ProcessSearchResult(ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchPlacementSelect", parameters), dto);
        }
    }
}
