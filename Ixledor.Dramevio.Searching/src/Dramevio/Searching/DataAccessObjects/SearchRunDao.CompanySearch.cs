/*
 * Runs a company search by turning an ICompanySearchParameters object into a flat list of named
 * values for the stored procedure ip_SearchCompanySelect, then handing the single result it reads
 * back to ProcessSearchResult. As one part of the partial SearchRunDao class, it supplies the
 * company search member of ISearchRunDao, while the base data access class supplies ExecuteFirst.
 * Control runs in one straight line: build every parameter, execute the procedure once,
 * post-process, return. Apart from the dto, the only input is the current user's id, read from the
 * static user proxy.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        #region Implementation of ISearchRunDao

        /// <summary>
        /// Builds the whole parameter list in one expression before any database work, so dto and
        /// every sub-object read here must be non-null before the call. That includes CompanyName,
        /// Registration, Telephone, Email, Summary, Skills, Terms, GeoLocation and each date range
        /// and id list, as well as StaticUserProxy.UserProxy.User. None of these is checked, so a
        /// null one throws NullReferenceException before the procedure runs. The dto is not
        /// modified here; the same instance is passed on to ProcessSearchResult together with the
        /// procedure's result.
        /// </summary>
        public ISearchRecordResultDto RunCompanySearch(ICompanySearchParameters dto)
        {
            // Values are grouped by search criterion. Most criteria send an IdStringList with an
            // option saying how to match it, a From/To pair with an option, or a search string
            // with a none-assigned flag. Summary.SummarySearchTextSql, Skills.KeywordSql and
            // Skills.UserFieldSql are each called twice with dto.TableId: once with true for the
            // First parameter and once with false for the Next parameter. UserId comes from the
            // logged-in user, not the dto, so the same dto run under another user sends a
            // different UserId. Every parameter name is a string literal, so the compiler does not
            // check any of them against the procedure.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("CompanyName", dto.CompanyName.SearchString),
                new DataParameter("CheckPreviousNames", dto.CheckPreviousNames),

                new DataParameter("IncludeAgency", dto.Registration.IncludeAgency),
                new DataParameter("IncludeCompetitor", dto.Registration.IncludeCompetitor),
                new DataParameter("IncludeCustomer", dto.Registration.IncludeCustomer),
                new DataParameter("IncludeSupplier", dto.Registration.IncludeSupplier),
                new DataParameter("IncludeUmbrella", dto.Registration.IncludeUmbrella),

                new DataParameter("Telephone", dto.Telephone.SearchString),
                new DataParameter("TelephoneStart", dto.Telephone.SearchExtraString),
                new DataParameter("HasNoTelephone", dto.Telephone.IsNoneAssigned),
                new DataParameter("Email", dto.Email.SearchString),
                new DataParameter("Domain", dto.Email.SearchExtraString),
                new DataParameter("HasNoEmail", dto.Email.IsNoneAssigned),

                new DataParameter("StatusItemIdList", dto.StatusList.IdStringList),
                new DataParameter("StatusItemOption", (int)dto.StatusList.SearchValueType),
                new DataParameter("RecordGroupIdList", dto.RecordGroupList.IdStringList),
                new DataParameter("RecordGroupOption", (int)dto.RecordGroupList.SearchValueType),

                new DataParameter("AssigneeIdList", dto.AssigneeList.RecordOwnerList.IdStringList),
                new DataParameter("AssigneeOption", (int)dto.AssigneeList.RecordOwnerList.SearchValueType),
                new DataParameter("AssigneeType", (int)dto.AssigneeList.AssigneeType),

                new DataParameter("CompanySizeIdList", dto.CompanySizeList.IdStringList),
                new DataParameter("CompanySizeOption", (int)dto.CompanySizeList.SearchValueType),

                new DataParameter("DepartmentName", dto.Department.SearchString),
                new DataParameter("DepartmentOption", (int)dto.Department.SearchValueOption),

                new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector),
                new DataParameter("IncludePrivateSector", dto.Sector.SearchIncludePrivateSector),
                new DataParameter("IncludeNotForProfitSector", dto.Sector.SearchIncludeNotForProfitSector),

                new DataParameter("IndustryIdList", dto.IndustryTypeList.IdStringList),
                new DataParameter("IndustryOption", dto.IndustryTypeList.SearchValueType),

                new DataParameter("BusinessTypeIdList", dto.BusinessTypeList.IdStringList),
                new DataParameter("BusinessTypeOption", (int)dto.BusinessTypeList.SearchValueType),

                new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList),
                new DataParameter("JobFunctionOption", (int)dto.JobFunctionList.SearchValueType),

                new DataParameter("ShortComment", dto.ShortComment.SearchString),
                new DataParameter("HasNoShortComment", dto.ShortComment.IsNoneAssigned),

                new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList),
                new DataParameter("AccessGroupOption", (int)dto.AccessGroupList.SearchValueType),

                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id),

                new DataParameter("AboutSqlFirst", dto.Summary.SummarySearchTextSql(dto.TableId, true)),
                new DataParameter("AboutSqlNext", dto.Summary.SummarySearchTextSql(dto.TableId, false)),
                new DataParameter("HasNoAbout", dto.Summary.NoneAssigned),

                new DataParameter("HasNoContacts", dto.Registration.HasNoContacts),

                new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom),
                new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo),

                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList),
                new DataParameter("CreatedByUserOption", (int)dto.CreatedUserList.SearchValueType),

                new DataParameter("LastContactedFrom", dto.LastContactedDateRange.SearchFrom),
                new DataParameter("LastContactedTo", dto.LastContactedDateRange.SearchTo),
                new DataParameter("LastContactedOption", dto.LastContactedDateRange.SearchValueType),

                new DataParameter("ArchivedFrom", dto.ArchivedDateRange.SearchFrom),
                new DataParameter("ArchivedTo", dto.ArchivedDateRange.SearchTo),
                new DataParameter("ArchivedOption", dto.ArchivedDateRange.ArchiveState),

                new DataParameter("MarketedFrom", dto.MarketedDateRange.SearchFrom),
                new DataParameter("MarketedTo", dto.MarketedDateRange.SearchTo),
                new DataParameter("MarketedOption", (int)dto.MarketedDateRange.SearchValueType),

                new DataParameter("SubmittedFrom", dto.SubmittedDateRange.SearchFrom),
                new DataParameter("SubmittedTo", dto.SubmittedDateRange.SearchTo),
                new DataParameter("SubmittedOption", (int)dto.SubmittedDateRange.SearchValueType),

                new DataParameter("InterviewFrom", dto.InterviewDateRange.SearchFrom),
                new DataParameter("InterviewTo", dto.InterviewDateRange.SearchTo),
                new DataParameter("InterviewOption", (int)dto.InterviewDateRange.SearchValueType),

                new DataParameter("OfferFrom", dto.OfferDateRange.SearchFrom),
                new DataParameter("OfferTo", dto.OfferDateRange.SearchTo),
                new DataParameter("OfferOption", (int)dto.OfferDateRange.SearchValueType),

                new DataParameter("JobFrom", dto.JobDateRange.SearchFrom),
                new DataParameter("JobTo", dto.JobDateRange.SearchTo),
                new DataParameter("JobOption", (int)dto.JobDateRange.SearchValueType),

                new DataParameter("PlacementFrom", dto.PlacementDateRange.SearchFrom),
                new DataParameter("PlacementTo", dto.PlacementDateRange.SearchTo),
                new DataParameter("PlacementOption", (int)dto.PlacementDateRange.SearchValueType),

                new DataParameter("TermsOption", dto.Terms.SearchTermOption),
                new DataParameter("TermsStatusIdList", dto.Terms.SearchStatusIdList),
                new DataParameter("TermsStatusListOption", dto.Terms.SearchStatusListOption),
                new DataParameter("NegotiatingUserIdList", dto.Terms.SearchNegotiatedByUserIdList),
                new DataParameter("TermsAttachmentOption", dto.Terms.SearchAttachmentOption),
                new DataParameter("TermsFrom", dto.Terms.SearchAgreedFrom),
                new DataParameter("TermsTo", dto.Terms.SearchAgreedTo),

                new DataParameter("KeywordSearchSQLFirst", dto.Skills.KeywordSql(dto.TableId, true)),
                new DataParameter("KeywordSearchSQLNext", dto.Skills.KeywordSql(dto.TableId, false)),
                new DataParameter("KeywordOption", dto.Skills.SearchKeywordOption),

                new DataParameter("UDFSQLFirst", dto.Skills.UserFieldSql(dto.TableId, true)),
                new DataParameter("UDFSQLNext", dto.Skills.UserFieldSql(dto.TableId, false)),

                new DataParameter("SkillAndOr", dto.Skills.SearchAndOrOption),

                new DataParameter("LocationId", dto.GeoLocation.SearchLocationId),
                new DataParameter("Address", dto.GeoLocation.SearchAddressString),
                new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString),
                new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId),
                new DataParameter("GeoLocationRadius", dto.GeoLocation.SearchGeoLocationRadius),
                new DataParameter("GeoLocationOption", dto.GeoLocation.SearchGeoLocationOption),
                new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption),
                new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption),
                new DataParameter("LocationOption", dto.GeoLocation.SearchLocationOption),

                new DataParameter("MaxRows", dto.MaxRows),
                new DataParameter("SearchDefinition", dto.SearchDefinition),
                new DataParameter("SearchDescription", dto.SearchDescription),
                new DataParameter("SearchId", dto.CurrentSearchId),
                new DataParameter("SearchName", dto.SearchName),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("MaxStoredResults", dto.MaxStoredResults),
                new DataParameter("SavedSearchId", dto.SavedSearchId),
                new DataParameter("LastSearchId", dto.LastSearchId),
                new DataParameter("RestrictToIdList", dto.FixedRecordIdList.IdStringList),
                new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds),
                new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds),
                new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude),
                new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude)
            };

            // Executes ip_SearchCompanySelect once, with CommandType.StoredProcedure and the list
            // above, through the base class ExecuteFirst. The type arguments name
            // ISearchRecordResultDto as the type handed back and SearchRecordResultDto as the
            // concrete type it is built as. Search bookkeeping values from the end of the list
            // travel in the same call as the filter criteria. These are SearchId, SavedSearchId,
            // LastSearchId, MaxStoredResults and the include/exclude search id lists with their
            // intersection flags.
            ISearchRecordResultDto result = this.ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>("ip_SearchCompanySelect", sqlParameters, CommandType.StoredProcedure);
            // The raw procedure result is not returned directly. It goes through
            // ProcessSearchResult together with the original dto, and what that method returns is
            // what callers of RunCompanySearch receive.
            return this.ProcessSearchResult(result, dto);
        }

        #endregion
    }
}
