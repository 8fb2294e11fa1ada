/*
 * Runs a job search by flattening one job search parameter object into a list of named input
 * parameters and passing them to the ip_SearchJobSelect stored procedure. Control takes a single
 * path: read the dto, build the parameters, execute through ExecuteFirst, pass the result to
 * ProcessSearchResult, and return what that gives back. The only input not taken from the dto is
 * the user id, which is read from the shared static user proxy. A current user must therefore be
 * available there when the method is called.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
	public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
	{
		/// <summary>
		/// No null checks are made, so dto and each nested criterion object it reads must be
		/// non-null. That includes JobTitle, WorkTypes, GeoLocation.Location and
		/// AssigneeList.RecordOwnerList, among others. Otherwise member access throws while the
		/// list is being built, and the procedure never runs. Three criteria are sent as generated
		/// SQL text rather than as plain values: SummarySearchTextSql, KeywordSql and UserFieldSql.
		/// Each is called twice with dto.TableId, once with true for the First parameter and once
		/// with false for the Next parameter, so TableId shapes all six texts.
		/// </summary>
		public ISearchRecordResultDto RunJobSearch(IJobSearchParameters dto)
		{
			// Every parameter is input-only, so nothing is read back from the command except its
			// result. List criteria follow one pattern: an IdStringList paired with an Option
			// carrying that list's SearchValueType, most of them cast to int. The assignee filter
			// also adds an AssigneeType. Some procedure names differ from the dto names, such as
			// ClientReference to CustomerReference, PONumber to PurchaseOrderNumber and FillChance
			// to Probability, so check this mapping when tracing a filter. HasNoJobDescription is
			// derived rather than copied: it is true only when Summary.SummaryOption equals
			// SearchValueType.None and false for any other option.
			var parameters = new List<IDataParameter>()
			{
				new DataParameter("JobTitle", dto.JobTitle.SearchString, ParameterDirection.Input),
				new DataParameter("HasNoJobTitle", dto.JobTitle.IsNoneAssigned, ParameterDirection.Input),
				new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList, ParameterDirection.Input),
				new DataParameter("JobFunctionOption", (int)dto.JobFunctionList.SearchValueType, ParameterDirection.Input),
				new DataParameter("IsContractRequired", dto.WorkTypes.IncludeContract, ParameterDirection.Input),
				new DataParameter("IsPermanentRequired", dto.WorkTypes.IncludePermanent, ParameterDirection.Input),
				new DataParameter("IsTemporaryRequired", dto.WorkTypes.IncludeTemporary, ParameterDirection.Input),
				new DataParameter("CompanyName", dto.CompanyName.SearchString, ParameterDirection.Input),
				new DataParameter("CheckPreviousNames", dto.CheckPreviousNames, ParameterDirection.Input),
				new DataParameter("WorkCapacity", (int)dto.WorkCapacity, ParameterDirection.Input),
				new DataParameter("ObtainedByUserIdList", dto.ObtainedByUserList.IdStringList, ParameterDirection.Input),
				new DataParameter("ObtainedByUserOption", (int)dto.ObtainedByUserList.SearchValueType, ParameterDirection.Input),
				new DataParameter("StatusItemIdList", dto.StatusList.IdStringList, ParameterDirection.Input),
				new DataParameter("StatusItemOption", (int)dto.StatusList.SearchValueType, ParameterDirection.Input),
				new DataParameter("RecordGroupIdList", dto.RecordGroupList.IdStringList, ParameterDirection.Input),
				new DataParameter("RecordGroupOption", (int)dto.RecordGroupList.SearchValueType, ParameterDirection.Input),
				new DataParameter("AssigneeIdList", dto.AssigneeList.RecordOwnerList.IdStringList, ParameterDirection.Input),
				new DataParameter("AssigneeOption", (int)dto.AssigneeList.RecordOwnerList.SearchValueType, ParameterDirection.Input),
				new DataParameter("AssigneeType", (int)dto.AssigneeList.AssigneeType, ParameterDirection.Input),
				new DataParameter("CustomerReference", dto.ClientReference.SearchString, ParameterDirection.Input),
				new DataParameter("CustomerReferenceOption", (int)dto.ClientReference.SearchValueOption, ParameterDirection.Input),
				new DataParameter("CareerLevelIdList", dto.CareerLevelList.IdStringList, ParameterDirection.Input),
				new DataParameter("CareerLevelOption", (int)dto.CareerLevelList.SearchValueType, ParameterDirection.Input),
				new DataParameter("Probability", dto.FillChance.SearchChance, ParameterDirection.Input),
				new DataParameter("ProbabilityOption", (int)dto.FillChance.SearchValueType, ParameterDirection.Input),
				new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector, ParameterDirection.Input),
				new DataParameter("IncludePrivateSector", dto.Sector.SearchIncludePrivateSector, ParameterDirection.Input),
				new DataParameter("IncludeNotForProfitSector", dto.Sector.SearchIncludeNotForProfitSector, ParameterDirection.Input),
				new DataParameter("IndustryIdList", dto.IndustryTypeList.IdStringList, ParameterDirection.Input),
				new DataParameter("IndustryOption", dto.IndustryTypeList.SearchValueType, ParameterDirection.Input),
				new DataParameter("BusinessTypeIdList", dto.BusinessTypeList.IdStringList, ParameterDirection.Input),
				new DataParameter("BusinessTypeOption", (int)dto.BusinessTypeList.SearchValueType, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", dto.PONumber.SearchString, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumberOption", (int)dto.PONumber.SearchValueOption, ParameterDirection.Input),
				new DataParameter("JobDescriptionSQLFirst", dto.Summary.SummarySearchTextSql(dto.TableId, true), ParameterDirection.Input),
				new DataParameter("JobDescriptionSQLNext", dto.Summary.SummarySearchTextSql(dto.TableId, false), ParameterDirection.Input),
				new DataParameter("HasNoJobDescription", dto.Summary.SummaryOption == SearchValueType.None, ParameterDirection.Input),
				new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList, ParameterDirection.Input),
				new DataParameter("AccessGroupOption", (int)dto.AccessGroupList.SearchValueType, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("PayFrom", dto.Payment.SearchPayFrom, ParameterDirection.Input),
				new DataParameter("PayTo", dto.Payment.SearchPayTo, ParameterDirection.Input),
				new DataParameter("PayInterval", dto.Payment.SearchPayInterval, ParameterDirection.Input),
				new DataParameter("PayCurrencyId", dto.Payment.SearchPayCurrencyId, ParameterDirection.Input),
				new DataParameter("IsHotJob", dto.JobOptions.IsHotJob, ParameterDirection.Input),
				new DataParameter("NoJobDescriptionAttachment", dto.JobOptions.NoJobDescriptionAttachment, ParameterDirection.Input),
				new DataParameter("IsFixedFee", dto.JobOptions.IsFixedFee, ParameterDirection.Input),
				new DataParameter("IsIntervalCharge", dto.JobOptions.IsIntervalCharge, ParameterDirection.Input),
				new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input),
				new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input),
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input),
				new DataParameter("CreatedByUserOption", (int)dto.CreatedUserList.SearchValueType, ParameterDirection.Input),
				new DataParameter("JobFrom", dto.JobDateRange.SearchFrom, ParameterDirection.Input),
				new DataParameter("JobTo", dto.JobDateRange.SearchTo, ParameterDirection.Input),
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
				new DataParameter("HasNoLocation", dto.GeoLocation.Location.IsNoneAssigned, ParameterDirection.Input),
				new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption, ParameterDirection.Input),
				new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption, ParameterDirection.Input),
				new DataParameter("LocationOption", dto.GeoLocation.SearchLocationOption, ParameterDirection.Input),
				new DataParameter("TermsOption", dto.Terms.SearchTermOption, ParameterDirection.Input),
				new DataParameter("TermsStatusIdList", dto.Terms.SearchStatusIdList, ParameterDirection.Input),
				new DataParameter("TermsStatusListOption", dto.Terms.SearchStatusListOption, ParameterDirection.Input),
				new DataParameter("NegotiatingUserIdList", dto.Terms.SearchNegotiatedByUserIdList, ParameterDirection.Input),
				new DataParameter("TermsAttachmentOption", dto.Terms.SearchAttachmentOption, ParameterDirection.Input),
				new DataParameter("TermsFrom", dto.Terms.SearchAgreedFrom, ParameterDirection.Input),
				new DataParameter("TermsTo", dto.Terms.SearchAgreedTo, ParameterDirection.Input),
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
				new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude, ParameterDirection.Input),
				new DataParameter("RecruitmentType", dto.RecruitmentType, ParameterDirection.Input),
				new DataParameter("IsComplianceConfiguredOption", dto.IsComplianceConfiguredOption, ParameterDirection.Input),
				new DataParameter("WillWorkOnSite", dto.WillWorkOnSite, ParameterDirection.Input),
				new DataParameter("WillWorkFromHome", dto.WillWorkFromHome, ParameterDirection.Input),
				new DataParameter("WillWorkHybrid", dto.WillWorkHybrid, ParameterDirection.Input)
			};

			// ExecuteFirst runs ip_SearchJobSelect as a stored procedure, typed with the same
			// interface and concrete result DTO pair that the class is declared over. Besides the
			// filters, the procedure receives search bookkeeping values from the dto: the current,
			// saved and last search ids, MaxRows and MaxStoredResults. It also gets the include
			// and exclude search id lists with their intersection flags, and RestrictToIdList,
			// which comes from FixedRecordIdList.
			var result = ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchJobSelect", parameters, CommandType.StoredProcedure);
			// The execution result is not returned as it stands. It goes to ProcessSearchResult
			// together with the same dto that produced the parameters, and that call's return
			// value is what the caller receives.
			return ProcessSearchResult(result, dto);
		}
	}
}
