namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
    using Ixledor.Dramevio.Searching.DataTransferObjects;
    
    /// <summary>
    /// SearchRunDao provides the concrete class of the ISearchRunDao.
    /// </summary>
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// Create a Comment search based on the search parameters
        /// </summary>
        /// <param name="dto">
        /// The parameters for this search
        /// </param>
        /// <returns>
        /// Returns a SearchRecordResultDto object
        /// </returns>
        public ISearchRecordResultDto RunCommentSearch(ICommentSearchParameters dto)
        {
            // Set the parameters of the stored procedure to retrieve the results
            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "CreatedByUserOption", 
                                                           (int)dto.CreatedUserList.SearchValueType, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "CommentTypeIdList", 
                                                           dto.TypeList.IdStringList, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "CommentTypeOption", 
                                                           (int)dto.TypeList.SearchValueType, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "AccessGroupIdList", 
                                                           dto.AccessGroupList.IdStringList, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "AccessGroupOption", 
                                                           (int)dto.AccessGroupList.SearchValueType, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "ArchivedFrom", 
                                                           dto.ArchivedDateRange.SearchFrom, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "ArchivedTo", 
                                                           dto.ArchivedDateRange.SearchTo, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "ArchivedOption", 
                                                           dto.ArchivedDateRange.ArchiveState, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "AgencyApplicantOption", 
                                                           dto.AgencyApplicant, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "ExcludeSearchIdList", 
                                                           dto.ExcludeSearchIds, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "IncludeSearchIdList", 
                                                           dto.IncludeSearchIds, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "IsIncludedSearchIntersectionExclude", 
                                                           dto.IntersectionExclude, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "IsIncludedSearchIntersectionInclude", 
                                                           dto.IntersectionInclude, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter("AgencyOption", dto.Agency, ParameterDirection.Input), 
                                                       new DataParameter("AgencyContactOption", dto.AgencyContact, ParameterDirection.Input), 
                                                       new DataParameter("ApplicantOption", dto.Applicant, ParameterDirection.Input), 
                                                       new DataParameter("CompanyContactOption", dto.CompanyContact, ParameterDirection.Input), 
                                                       new DataParameter("CurrentContactOption", dto.CurrentContact, ParameterDirection.Input), 
                                                       new DataParameter("CustomerOption", dto.Customer, ParameterDirection.Input), 
                                                       new DataParameter("PreRegApplicantOption", dto.PreRegApplicant, ParameterDirection.Input), 
                                                       new DataParameter("ProspectContactOption", dto.ProspectContact, ParameterDirection.Input), 
                                                       new DataParameter("SupplierOption", dto.Supplier, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "SupplierContactOption", 
                                                           dto.SupplierContact, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter("UmbrellaCompanyOption", dto.UmbrellaCompany, ParameterDirection.Input), 
                                                       new DataParameter("UmbrellaContactOption", dto.UmbrellaContact, ParameterDirection.Input), 
                                                       new DataParameter
                                                           (
                                                               "IncludeAutoCommentsOption", 
                                                               dto.IncludeAutoComments, 
                                                               ParameterDirection.Input), 
                                                       new DataParameter("IncludeCommentsOption", dto.IncludeComments, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "IncludeConversationsOption", 
                                                           dto.IncludeConversations, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter("JobContractOption", dto.JobContract, ParameterDirection.Input), 
                                                       new DataParameter("JobPermanentOption", dto.JobPermanent, ParameterDirection.Input), 
                                                       new DataParameter("JobTemporaryOption", dto.JobTemporary, ParameterDirection.Input), 
                                                       new DataParameter("PlacementContractOption", dto.PlacementContract, ParameterDirection.Input), 
                                                       new DataParameter("PlacementPermanentOption", dto.PlacementPermanent, ParameterDirection.Input), 
                                                       new DataParameter("PlacementTemporaryOption", dto.PlacementTemporary, ParameterDirection.Input), 
                                                       new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input), 
                                                       new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input), 
                                                       new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input), 
                                                       new DataParameter
                                                           (
                                                               "CommentText", 
                                                               Helpers.SearchHelper.ConvertToSqlContainQueryForComment(dto.CommentText.EntryText, false), 
                                                               ParameterDirection.Input), 
                                                       new DataParameter("IsLockedSource", dto.IsLockedSource, ParameterDirection.Input), 
                                                       new DataParameter("MaxRows", dto.MaxRows, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "SearchDefinition", 
                                                           dto.SearchDefinition, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "SearchDescription", 
                                                           dto.SearchDescription, 
                                                           ParameterDirection.Input), 
                                                       new DataParameter("SearchId", dto.CurrentSearchId, ParameterDirection.Input), 
                                                       new DataParameter("SearchName", dto.SearchName, ParameterDirection.Input), 
                                                       new DataParameter("TableId", dto.TableId, ParameterDirection.Input), 
                                                       new DataParameter("MaxStoredResults", dto.MaxStoredResults, ParameterDirection.Input), 
                                                       new DataParameter("SavedSearchId", dto.SavedSearchId, ParameterDirection.Input), 
                                                       new DataParameter(
                                                           "RestrictToIdList", 
                                                           null, 
                                                           ParameterDirection.Input)
                                                   };

            // Execute the stored procedure
            return
                this.ProcessSearchResult(this.ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchComment", parameters, CommandType.StoredProcedure), dto);
        }

        /// <summary>
        /// Create a document search based on the search parameters
        /// </summary>
        /// <param name="dto">
        /// The parameters for this search
        /// </param>
        /// <returns>
        /// Returns a SearchRecordResultDto object
        /// </returns>
        public ISearchRecordResultDto RunDocumentSearch(IDocumentSearchParameters dto)
        {
            // Set the parameters of the stored procedure to retrieve the results
            IList<IDataParameter> parameters = new List<IDataParameter>
                                                            {
                                                                new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CreatedByUserOption", 
                                                                    (int)dto.CreatedUserList.SearchValueType, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CategoryIdList", 
                                                                    dto.CategoryList.IdStringList, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CategoryOption", 
                                                                    (int)dto.CategoryList.SearchValueType, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "RecordTypeIdList", 
                                                                    dto.RecordTypeList.IdStringList, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "RecordTypeOption", 
                                                                    (int)dto.RecordTypeList.SearchValueType, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "AccessGroupIdList", 
                                                                    dto.AccessGroupList.IdStringList, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "AccessGroupOption", 
                                                                    (int)dto.AccessGroupList.SearchValueType, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input), 
                                                                new DataParameter("CheckedOutByUserIdList", dto.CheckedOutByUserList.IdStringList, ParameterDirection.Input), 
                                                                new DataParameter("CheckedOutByUserOption", (int)dto.CheckedOutByUserList.SearchValueType, ParameterDirection.Input),
                                                                new DataParameter(
                                                                    "ArchivedFrom", 
                                                                    dto.ArchivedDateRange.SearchFrom, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "ArchivedTo", 
                                                                    dto.ArchivedDateRange.SearchTo, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "ArchivedOption", 
                                                                    dto.ArchivedDateRange.ArchiveState, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "AgencyApplicantOption", 
                                                                    dto.AgencyApplicant, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "ExcludeSearchIdList", 
                                                                    dto.ExcludeSearchIds, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "IncludeSearchIdList", 
                                                                    dto.IncludeSearchIds, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "IsIncludedSearchIntersectionExclude", 
                                                                    dto.IntersectionExclude, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "IsIncludedSearchIntersectionInclude", 
                                                                    dto.IntersectionInclude, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter("AgencyOption", dto.Agency, ParameterDirection.Input), 
                                                                new DataParameter("AgencyContactOption", dto.AgencyContact, ParameterDirection.Input), 
                                                                new DataParameter("ApplicantOption", dto.Applicant, ParameterDirection.Input), 
                                                                new DataParameter("CompanyContactOption", dto.CompanyContact, ParameterDirection.Input), 
                                                                new DataParameter("CustomerOption", dto.Customer, ParameterDirection.Input), 
                                                                new DataParameter("PreRegApplicantOption", dto.PreRegApplicant, ParameterDirection.Input), 
                                                                new DataParameter("SupplierOption", dto.Supplier, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "SupplierContactOption", 
                                                                    dto.SupplierContact, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "UmbrellaCompanyOption", 
                                                                    dto.UmbrellaCompany, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "UmbrellaContactOption", 
                                                                    dto.UmbrellaContact, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CheckedInFrom", dto.CheckedInDate.SearchFrom, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CheckedInTo", dto.CheckedInDate.SearchTo, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CheckedOutFrom", dto.CheckedOutDate.SearchFrom, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CheckedOutTo", dto.CheckedOutDate.SearchTo, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input), 
                                                                new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input),
                                                                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                                                                new DataParameter("JobContractOption", dto.JobContract, ParameterDirection.Input), 
                                                                new DataParameter("JobPermanentOption", dto.JobPermanent, ParameterDirection.Input), 
                                                                new DataParameter("JobTemporaryOption", dto.JobTemporary, ParameterDirection.Input), 
                                                                new DataParameter("PlacementContractOption", dto.PlacementContract, ParameterDirection.Input), 
                                                                new DataParameter("PlacementPermanentOption", dto.PlacementPermanent, ParameterDirection.Input), 
                                                                new DataParameter("PlacementTemporaryOption", dto.PlacementTemporary, ParameterDirection.Input), 
                                                                new DataParameter("DocumentText", dto.DocumentText, ParameterDirection.Input), 
                                                                new DataParameter("IsLockedSource", dto.IsLockedSource, ParameterDirection.Input), 
                                                                new DataParameter("MaxRows", dto.MaxRows, ParameterDirection.Input), 
                                                                new DataParameter("Name", dto.Name.SearchString, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "SearchDefinition", 
                                                                    dto.SearchDefinition, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "SearchDescription", 
                                                                    dto.SearchDescription, 
                                                                    ParameterDirection.Input), 
                                                                new DataParameter("SearchId", dto.CurrentSearchId, ParameterDirection.Input), 
                                                                new DataParameter("SearchName", dto.SearchName, ParameterDirection.Input), 
                                                                new DataParameter("TableId", dto.TableId, ParameterDirection.Input), 
                                                                new DataParameter("MaxStoredResults", dto.MaxStoredResults, ParameterDirection.Input), 
                                                                new DataParameter("SavedSearchId", dto.SavedSearchId, ParameterDirection.Input), 
                                                                new DataParameter(
                                                                    "RestrictToIdList", 
                                                                    null, 
                                                                    ParameterDirection.Input)
                                                            };

            // Execute the stored procedure
            return
                this.ProcessSearchResult(this.ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchDocument", parameters, CommandType.StoredProcedure), dto);
        }
    }
}
