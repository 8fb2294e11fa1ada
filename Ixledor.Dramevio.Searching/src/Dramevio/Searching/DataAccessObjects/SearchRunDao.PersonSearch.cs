/*
 * Runs a person search in the database and returns one search result object. RunPersonSearch
 * flattens an IPersonSearchParameters object, plus the current user's id read from the static
 * UserProxy, into a list of named input parameters. It passes that list to the ip_SearchPerson
 * stored procedure through the base class's ExecuteFirst. It then hands the mapped result,
 * together with the original parameters, to ProcessSearchResult. Nothing is kept between calls:
 * everything the procedure receives comes from the parameter object and the user proxy at call
 * time.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;
using Ixledor.Dramevio.Searching.DataTransferObjects;


namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// Every value is read straight from dto and its nested objects, so dto and every nested
        /// object read below must be non-null, as must UserProxy.User; otherwise a
        /// NullReferenceException is thrown before the database is reached. The nested objects are
        /// Skills, CreatedUserList, AccessGroupList, AssigneeList with its RecordOwnerList,
        /// GeoLocation, ArchivedDateRange, BirthDate, LastContactedDate, Email, JobTitle,
        /// Telephone, Name and CreatedDateRange. Enum-typed options are cast to int, so the
        /// procedure receives their numeric values. ArchiveState, AgencyApplicant,
        /// RetainedApplicant and the include flags are passed unconverted. Keyword and user-field
        /// filters are sent as SQL text that Skills builds for the given TableId. RestrictToIdList
        /// is always null here.
        /// </summary>
        public ISearchRecordResultDto RunPersonSearch(IPersonSearchParameters dto)
        {
            // Define input parameters

            IList<IDataParameter> dataParameterList = new List<IDataParameter>
                {
                    new DataParameter("KeywordSearchSQL", dto.Skills.KeywordSql(dto.TableId), ParameterDirection.Input),
                    new DataParameter("UDFSQL", dto.Skills.UserFieldSql(dto.TableId), ParameterDirection.Input),
                    new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input),
                    new DataParameter("CreatedByUserOption", (int)dto.CreatedUserList.SearchValueType, ParameterDirection.Input),
                    new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList, ParameterDirection.Input),
                    new DataParameter("AccessGroupOption", (int)dto.AccessGroupList.SearchValueType, ParameterDirection.Input),
                    new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input),
                    new DataParameter("RecordOwnerIdList", dto.AssigneeList.RecordOwnerList.IdStringList, ParameterDirection.Input),
                    new DataParameter("RecordOwnerOption", (int)dto.AssigneeList.RecordOwnerList.SearchValueType, ParameterDirection.Input),
                    new DataParameter("LocationId", dto.GeoLocation.SearchLocationId, ParameterDirection.Input),
                    new DataParameter("ArchivedFrom", dto.ArchivedDateRange.SearchFrom, ParameterDirection.Input),
                    new DataParameter("ArchivedTo", dto.ArchivedDateRange.SearchTo, ParameterDirection.Input),
                    new DataParameter("ArchivedOption", dto.ArchivedDateRange.ArchiveState, ParameterDirection.Input),
                    new DataParameter("BirthDateFrom", dto.BirthDate.SearchFrom, ParameterDirection.Input),
                    new DataParameter("BirthDateTo", dto.BirthDate.SearchTo, ParameterDirection.Input),
                    new DataParameter("BirthDateOption", (int)dto.BirthDate.ValueType, ParameterDirection.Input),
                    new DataParameter("LastContactedFrom", dto.LastContactedDate.SearchFrom, ParameterDirection.Input),
                    new DataParameter("LastContactedTo", dto.LastContactedDate.SearchTo, ParameterDirection.Input),
                    new DataParameter("LastContactedOption", (int)dto.LastContactedDate.ValueType, ParameterDirection.Input),
                    new DataParameter("AgencyApplicantOption", dto.AgencyApplicant, ParameterDirection.Input),
                    new DataParameter("CheckPreviousNames", dto.CheckPreviousNames, ParameterDirection.Input),
                    new DataParameter("RetainedApplicantOption", dto.RetainedApplicant, ParameterDirection.Input),
                    new DataParameter("Email", dto.Email.SearchString, ParameterDirection.Input),
                    new DataParameter("HasNoEmail", dto.Email.IsNoneAssigned, ParameterDirection.Input),
                    new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId, ParameterDirection.Input),
                    new DataParameter("GeoLocationRadius", dto.GeoLocation.SearchGeoLocationRadius, ParameterDirection.Input),
                    new DataParameter("JobTitle", dto.JobTitle.SearchString, ParameterDirection.Input),
                    new DataParameter("HasNoJobTitle", dto.JobTitle.IsNoneAssigned, ParameterDirection.Input),
                    new DataParameter("Telephone", dto.Telephone.SearchString, ParameterDirection.Input),
                    new DataParameter("TelephoneStart", dto.Telephone.SearchExtraString, ParameterDirection.Input),
                    new DataParameter("HasNoTelephone", dto.Telephone.IsNoneAssigned, ParameterDirection.Input),
                    new DataParameter("Address", dto.GeoLocation.SearchAddressString, ParameterDirection.Input),
                    new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString, ParameterDirection.Input),
                    new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input),
                    new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input),
                    new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                    new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds, ParameterDirection.Input),
                    new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds, ParameterDirection.Input),
                    new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude, ParameterDirection.Input),
                    new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude, ParameterDirection.Input),
                    new DataParameter("IncludeApplicantOption", dto.IncludeApplicant, ParameterDirection.Input),
                    new DataParameter("IncludeContact", dto.IncludeContact, ParameterDirection.Input),
                    new DataParameter("IncludeEmployee", dto.IncludeEmployee, ParameterDirection.Input),
                    new DataParameter("IncludePreRegOption", dto.IncludePreReg, ParameterDirection.Input),
                    new DataParameter("ExcludedApplicant", dto.ExcludedApplicant, ParameterDirection.Input),
                    new DataParameter("MaxRows", dto.MaxRows, ParameterDirection.Input),
                    new DataParameter("Name", dto.Name.SearchString, ParameterDirection.Input),
                    new DataParameter("SearchDefinition", dto.SearchDefinition, ParameterDirection.Input),
                    new DataParameter("SearchDescription", dto.SearchDescription, ParameterDirection.Input),
                    new DataParameter("SearchId", dto.CurrentSearchId, ParameterDirection.Input),
                    new DataParameter("SearchName", dto.SearchName, ParameterDirection.Input),
                    new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                    new DataParameter("MaxStoredResults", dto.MaxStoredResults, ParameterDirection.Input),
                    new DataParameter("RestrictToIdList", null, ParameterDirection.Input)
                };

            // ExecuteFirst is called with both the interface and concrete DTO types, and the list
            // is passed as the parameters of a stored procedure call. Its result is typed as
            // ISearchRecordResultDto. MaxRows and MaxStoredResults travel to the procedure as
            // plain parameters, and this method applies no row limit of its own.
            var searchRecordResult = ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>(
                "ip_SearchPerson",
                dataParameterList,
                CommandType.StoredProcedure);

            // ProcessSearchResult receives both the procedure's result and the original dto, so
            // any further handling can depend on the request as well as on what the database
            // returned. Its return value, not the raw procedure result, is what callers of
            // RunPersonSearch get back.
            return ProcessSearchResult(searchRecordResult, dto);
        }
    }
}
