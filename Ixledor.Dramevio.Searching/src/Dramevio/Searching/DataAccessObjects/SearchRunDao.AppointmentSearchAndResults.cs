/*
 * Runs the appointment search, the combining of two stored searches, and the status update of
 * stored result rows, each as a stored procedure call through the base class's ExecuteFirst or
 * ExecuteNonQuery. Each method turns its inputs into a list of named DataParameter values, runs
 * the procedure, and returns the mapped row or flag. Only the appointment search passes its result
 * through ProcessSearchResult, which copies the search identifiers and counts back onto the
 * caller's parameter object. InsertSearchCombination and UpdateSearchResultStatus return the
 * procedure's outcome unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto,SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// Reads every filter from dto, so dto and each nested range or list object it reads must
        /// be non-null. After the call, dto also holds the returned search id and counts.
        /// </summary>
        public ISearchRecordResultDto RunAppointmentSearch(IAppointmentSearchParameters dto)
        {
            // Each list filter sends two values: its id list as a string and its SearchValueType
            // option. TypeList goes out as MeetingType and CategoryList as MeetingRoom, so the C#
            // and procedure names differ. UserId comes from the static user proxy, not from dto,
            // so it follows whoever is signed in. CreatedUserId is a separate value taken from
            // dto. Notes text is converted with ConvertToSqlContainQueryForAppointment before it
            // is sent. RestrictToIdList is always sent as null from here.
            var sqlParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList),
                new DataParameter("CreatedByUserOption", dto.CreatedUserList.SearchValueType),
                new DataParameter("StatusItemIdList", dto.StatusList.IdStringList),
                new DataParameter("StatusItemOption", dto.StatusList.SearchValueType), 
                new DataParameter("MeetingTypeIdList", dto.TypeList.IdStringList),
                new DataParameter("MeetingTypeOption", dto.TypeList.SearchValueType), 
                new DataParameter("MeetingRoomIdList", dto.CategoryList.IdStringList),
                new DataParameter("MeetingRoomOption", dto.CategoryList.SearchValueType), 
                new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList),
                new DataParameter("AccessGroupOption", dto.AccessGroupList.SearchValueType),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id),
                new DataParameter("PriorityIdList", dto.PriorityList.IdStringList),
                new DataParameter("PriorityOption", dto.PriorityList.SearchValueType),
                new DataParameter("ArchivedFrom", dto.ArchivedDateRange.SearchFrom),
                new DataParameter("ArchivedTo", dto.ArchivedDateRange.SearchTo),
                new DataParameter("ArchivedOption", dto.ArchivedDateRange.ArchiveState), 
                new DataParameter("AgencyApplicantOption", dto.AgencyApplicant),
                new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds), 
                new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds), 
                new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude), 
                new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude), 
                new DataParameter("AgencyOption", dto.Agency), 
                new DataParameter("AgencyContactOption", dto.AgencyContact), 
                new DataParameter("ApplicantOption", dto.Applicant), 
                new DataParameter("AutomatedOption", dto.Automated), 
                new DataParameter("CompanyContactOption", dto.CompanyContact), 
                new DataParameter("CustomerOption", dto.Customer), 
                new DataParameter("PreRegApplicantOption", dto.PreRegApplicant), 
                new DataParameter("PrivateOption", dto.Private), 
                new DataParameter("RecurringOption", dto.Recurring), 
                new DataParameter("ReminderOption", dto.IsReminder), 
                new DataParameter("SupplierOption", dto.Supplier), 
                new DataParameter("SupplierContactOption", dto.SupplierContact), 
                new DataParameter("UmbrellaCompanyOption", dto.UmbrellaCompany), 
                new DataParameter("UmbrellaContactOption", dto.UmbrellaContact), 
                new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom), 
                new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo), 
                new DataParameter("CreatedUserId", dto.CreatedUserId), 
                new DataParameter("EndFrom", dto.EndDate.SearchFrom), 
                new DataParameter("EndTo", dto.EndDate.SearchTo), 
                new DataParameter("StartFrom", dto.StartDate.SearchFrom), 
                new DataParameter("StartTo", dto.StartDate.SearchTo), 
                new DataParameter("JobContractOption", dto.JobContract), 
                new DataParameter("JobPermanentOption", dto.JobPermanent), 
                new DataParameter("JobTemporaryOption", dto.JobTemporary), 
                new DataParameter("PlacementContractOption", dto.PlacementContract), 
                new DataParameter("PlacementPermanentOption", dto.PlacementPermanent), 
                new DataParameter("PlacementTemporaryOption", dto.PlacementTemporary), 
                new DataParameter("Notes", dto.Notes.EntryText.ConvertToSqlContainQueryForAppointment()), 
                new DataParameter("MaxRows", dto.MaxRows),
                new DataParameter("Name", dto.Name.SearchString),
                new DataParameter("SearchDefinition", dto.SearchDefinition),
                new DataParameter("SearchDescription", dto.SearchDescription),
                new DataParameter("SearchId", dto.CurrentSearchId),
                new DataParameter("SearchName", dto.SearchName),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("MaxStoredResults", dto.MaxStoredResults),
                new DataParameter("SavedSearchId", dto.SavedSearchId),
                new DataParameter("RestrictToIdList", null)
            };

            // The procedure name, the parameter list and CommandType.StoredProcedure go to
            // ExecuteFirst, which returns the result mapped as SearchRecordResultDto.
            var result = ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchAppointment", sqlParameters, CommandType.StoredProcedure);

            // Must run after the query. It writes the returned ids and counts into dto and hands
            // back the same result object.
            return ProcessSearchResult(result, dto);
        }

        /// <summary>
        /// Unlike RunAppointmentSearch, the returned result is not copied onto any parameters
        /// object. The caller gets the raw DTO and must read the new search id from it.
        /// </summary>
        public ISearchRecordResultDto InsertSearchCombination(int createdUserId, int primarySearchId, int secondarySearchId, int primarySearchTableNumber, int secondarySearchTableNumber, int searchCombinationOption)
        {
            // All six integers are sent exactly as given. The method does not check that the table
            // numbers match the two search ids.
            var sqlParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId),
                new DataParameter("PrimarySearchId", primarySearchId),
                new DataParameter("SecondarySearchId", secondarySearchId),
                new DataParameter("PrimarySearchTableNumber", primarySearchTableNumber),
                new DataParameter("SecondarySearchTableNumber", secondarySearchTableNumber),
                new DataParameter("SearchCombinationOption", searchCombinationOption)
            };

            // The mapped row is returned without post-processing.
            return ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchCombineInsert", sqlParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Despite its name, searchIdList is sent as RecordIdList, so it holds the ids of the
        /// records whose status changes within search searchId. searchResultTableNumber picks the
        /// result table, as carried in SearchTableNumber.
        /// </summary>
        public bool UpdateSearchResultStatus(int searchId, string searchIdList, byte status, int searchResultTableNumber)
        {
            var sqlParameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("RecordIdList", searchIdList),
                new DataParameter("Status", status),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
            };
            // The bool from ExecuteNonQuery is returned unchanged. This method adds no success
            // check of its own.
            return ExecuteNonQuery("ip_SearchResultUpdate", sqlParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Copies eight values from the result onto the caller's parameter object and returns
        /// result unchanged. result must be non-null, because its properties are read with no
        /// check.
        /// </summary>
        private ISearchRecordResultDto ProcessSearchResult(ISearchRecordResultDto result, IBaseSearchParameters parameters)
        {
            // This overwrites any SearchId already on the parameters with the id the procedure
            // returned. CurrentSearchId, which was sent in, is a separate property and is left as
            // it was.
            parameters.SearchId = result.Id;
            parameters.TemporarySearchId = result.TemporarySearchId;
            parameters.TotalRecordCount = result.TotalRecordCount;
            parameters.SearchResultCount = result.SearchResultCount;
            parameters.TotalResult = result.TotalResult;
            parameters.MinRank = result.MinRank;
            parameters.MaxRank = result.MaxRank;
            // SearchTableNumber records which result table holds the rows. It is the kind of value
            // UpdateSearchResultStatus expects as searchResultTableNumber.
            parameters.SearchTableNumber = result.SearchTableNumber;

            // The same instance is returned, so the caller and the parameter object share the
            // values just copied.
            return result;
        }
    }
}
