/*
 * Runs a contact search as part of the partial SearchRunDao class by turning an
 * IContactSearchParameters object into one stored-procedure call. RunContactSearch reads every
 * criteria group on the dto (text fields, contact types, id lists with their match options, date
 * ranges, terms, keyword and user-field SQL fragments, geography, marketing consent, stored-search
 * bookkeeping) and packs them into a flat list of input parameters. The list goes with the
 * procedure name ip_SearchContactSelect to ExecuteFirst. ProcessSearchResult then receives the row
 * object that ExecuteFirst returns together with the same dto, and its result goes back to the
 * caller.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Searching.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao
    {
        /// <summary>
        /// Nothing is filtered or validated here: each criterion is copied as it stands, and the
        /// procedure decides how empty strings, empty id lists or unset dates narrow the search. A
        /// null dto throws NullReferenceException while the parameter list is being built. So does
        /// a null nested criteria object such as Name, JobTitle or GeoLocation, if that object is a
        /// reference type. In either case the exception comes before any database call.
        /// </summary>
        public ISearchRecordResultDto RunContactSearch(IContactSearchParameters dto)
        {
            // All parameters are input-only, so the search result can only come back through what
            // ExecuteFirst returns. The string names are what the call sends to
            // ip_SearchContactSelect, so renaming or dropping one changes the call itself. Id-list
            // criteria are sent as a pair: IdStringList holds the ids and an option value tells
            // how to match them. Most option values are cast to int. UserId is read from
            // StaticUserProxy rather than from the dto, so the result depends on the user signed
            // in when this runs. The About fragments are built for DramevioTableId.Contact, while
            // the keyword and user-field fragments use dto.TableId. Each fragment is built twice,
            // with true and then false, giving the First and Next variants.
            var parameters = new List<IDataParameter>
                                 {
                                     new DataParameter("Name", dto.Name.SearchString, ParameterDirection.Input),
                                     new DataParameter("CheckPreviousNames", dto.CheckPreviousNames, ParameterDirection.Input),
                                     new DataParameter("CompanyName", dto.CompanyName.SearchString, ParameterDirection.Input),
                                     new DataParameter("JobTitle", dto.JobTitle.SearchString, ParameterDirection.Input),
                                     new DataParameter("HasNoJobTitle", dto.JobTitle.IsNoneAssigned, ParameterDirection.Input),
                                     new DataParameter("IsKeyContact", dto.ContactTypes.IsKeyContact, ParameterDirection.Input),
                                     new DataParameter("IsStandardContact", dto.ContactTypes.IsStandardContact, ParameterDirection.Input),
                                     new DataParameter("IsLowLevelContact", dto.ContactTypes.IsLowLevelContact, ParameterDirection.Input),
                                     new DataParameter("IncludeAgency", dto.Registration.IncludeAgency, ParameterDirection.Input),
                                     new DataParameter("IncludeCompetitor", dto.Registration.IncludeCompetitor, ParameterDirection.Input),
                                     new DataParameter("IncludeCustomer", dto.Registration.IncludeCustomer, ParameterDirection.Input),
                                     new DataParameter("IncludeSupplier", dto.Registration.IncludeSupplier, ParameterDirection.Input),
                                     new DataParameter("IncludeUmbrella", dto.Registration.IncludeUmbrella, ParameterDirection.Input),
                                     new DataParameter("Telephone", dto.Telephone.SearchString, ParameterDirection.Input),
                                     new DataParameter("TelephoneStart", dto.Telephone.SearchExtraString, ParameterDirection.Input),
                                     new DataParameter("HasNoTelephone", dto.Telephone.IsNoneAssigned, ParameterDirection.Input),
                                     new DataParameter("Email", dto.Email.SearchString, ParameterDirection.Input),
                                     new DataParameter("Domain", dto.Email.SearchExtraString, ParameterDirection.Input),
                                     new DataParameter("HasNoEmail", dto.Email.IsNoneAssigned, ParameterDirection.Input),
                                     new DataParameter("StatusItemIdList", dto.StatusList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("StatusItemOption", (int)dto.StatusList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("RecordGroupIdList", dto.RecordGroupList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("RecordGroupOption", (int)dto.RecordGroupList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("AssigneeIdList", dto.AssigneeList.RecordOwnerList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("AssigneeOption", (int)dto.AssigneeList.RecordOwnerList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("AssigneeType", (int)dto.AssigneeList.AssigneeType, ParameterDirection.Input),
                                     new DataParameter("ContactDepartment", dto.Department.SearchString, ParameterDirection.Input),
                                     new DataParameter("HasNoContactDepartment", dto.Department.IsNoneAssigned, ParameterDirection.Input),
                                     new DataParameter("IsHiringManager", dto.ContactTypes.IsHiringManager, ParameterDirection.Input),
                                     new DataParameter("IsInvoiceContact", dto.ContactTypes.IsInvoiceContact, ParameterDirection.Input),
                                     new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector, ParameterDirection.Input),
                                     new DataParameter("IncludePrivateSector", dto.Sector.SearchIncludePrivateSector, ParameterDirection.Input),
                                     new DataParameter("IncludeNotForProfitSector", dto.Sector.SearchIncludeNotForProfitSector, ParameterDirection.Input),
                                     new DataParameter("IndustryIdList", dto.IndustryTypeList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("IndustryOption", dto.IndustryTypeList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("BusinessTypeIdList", dto.BusinessTypeList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("BusinessTypeOption", (int)dto.BusinessTypeList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("JobFunctionOption", (int)dto.JobFunctionList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("ShortComment", dto.ShortComment.SearchString, ParameterDirection.Input),
                                     new DataParameter("HasNoShortComment", dto.ShortComment.IsNoneAssigned, ParameterDirection.Input),
                                     new DataParameter("AccessGroupIdList", dto.AccessGroupList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("AccessGroupOption", (int)dto.AccessGroupList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                                     new DataParameter("AboutSqlFirst", dto.Summary.SummarySearchTextSql(DramevioTableId.Contact, true), ParameterDirection.Input),
                                     new DataParameter("AboutSqlNext", dto.Summary.SummarySearchTextSql(DramevioTableId.Contact, false), ParameterDirection.Input),
                                     new DataParameter("AboutOption", dto.Summary.SummaryOption, ParameterDirection.Input),
                                     new DataParameter("CreatedFrom", dto.CreatedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("CreatedTo", dto.CreatedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                                     new DataParameter("CreatedByUserIdList", dto.CreatedUserList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("CreatedByUserOption", (int)dto.CreatedUserList.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("LastContactedFrom", dto.LastContactedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("LastContactedTo", dto.LastContactedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("LastContactedOption", (int)dto.LastContactedDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("ArchivedFrom", dto.ArchivedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("ArchivedTo", dto.ArchivedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("ArchivedOption", dto.ArchivedDateRange.ArchiveState, ParameterDirection.Input),
                                     new DataParameter("MarketedFrom", dto.MarketedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("MarketedTo", dto.MarketedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("MarketedOption", (int)dto.MarketedDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("SubmittedFrom", dto.SubmittedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("SubmittedTo", dto.SubmittedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("SubmittedOption", (int)dto.SubmittedDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("InterviewFrom", dto.InterviewDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("InterviewTo", dto.InterviewDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("InterviewOption", (int)dto.InterviewDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("OfferFrom", dto.OfferDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("OfferTo", dto.OfferDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("OfferOption", (int)dto.OfferDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("JobFrom", dto.JobDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("JobTo", dto.JobDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("JobOption", (int)dto.JobDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("PlacementFrom", dto.PlacementDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("PlacementTo", dto.PlacementDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("PlacementOption", (int)dto.PlacementDateRange.SearchValueType, ParameterDirection.Input),
                                     new DataParameter("EndedFrom", dto.EndedDateRange.SearchFrom, ParameterDirection.Input),
                                     new DataParameter("EndedTo", dto.EndedDateRange.SearchTo, ParameterDirection.Input),
                                     new DataParameter("EndedOption", dto.EndedDateRange.ArchiveState, ParameterDirection.Input),
                                     new DataParameter("TermsOption", dto.Terms.SearchTermOption, ParameterDirection.Input),
                                     new DataParameter("TermsStatusIdList", dto.Terms.SearchStatusIdList, ParameterDirection.Input),
                                     new DataParameter("TermsStatusListOption", dto.Terms.SearchStatusListOption, ParameterDirection.Input),
                                     new DataParameter("NegotiatingUserIdList", dto.Terms.SearchNegotiatedByUserIdList, ParameterDirection.Input),
                                     new DataParameter("TermsAttachmentOption", dto.Terms.SearchAttachmentOption, ParameterDirection.Input),
                                     new DataParameter("TermsFrom", dto.Terms.SearchAgreedFrom, ParameterDirection.Input),
                                     new DataParameter("TermsTo", dto.Terms.SearchAgreedTo, ParameterDirection.Input),

                                     new DataParameter("KeywordSearchSQLFirst", dto.Skills.KeywordSql(dto.TableId, true), ParameterDirection.Input),
                                     new DataParameter("KeywordSearchSQLNext", dto.Skills.KeywordSql(dto.TableId, false), ParameterDirection.Input),
                                     new DataParameter("KeywordOption", dto.Skills.SearchKeywordOption, ParameterDirection.Input),
                                     new DataParameter("UDFSQLFirst", dto.Skills.UserFieldSql(dto.TableId, true), ParameterDirection.Input),
                                     new DataParameter("UDFSQLNext", dto.Skills.UserFieldSql(dto.TableId, false), ParameterDirection.Input),
                                     new DataParameter("LocationId", dto.GeoLocation.SearchLocationId, ParameterDirection.Input),
                                     new DataParameter("Address", dto.GeoLocation.SearchAddressString, ParameterDirection.Input),
                                     new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString, ParameterDirection.Input),
                                     new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId, ParameterDirection.Input),
                                     new DataParameter("GeoLocationRadius", dto.GeoLocation.SearchGeoLocationRadius, ParameterDirection.Input),
                                     new DataParameter("GeoLocationOption", dto.GeoLocation.SearchGeoLocationOption, ParameterDirection.Input),
                                     new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption, ParameterDirection.Input),
                                     new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption, ParameterDirection.Input),
                                     new DataParameter("LocationOption", dto.GeoLocation.SearchLocationOption, ParameterDirection.Input),
                                     new DataParameter("CheckEmailMarketing", dto.Marketing.CheckEmailMarketingValue, ParameterDirection.Input),
                                     new DataParameter("CheckCvMarketing", dto.Marketing.CheckCvMarketingValue, ParameterDirection.Input),
                                     new DataParameter("CheckPostMarketing", dto.Marketing.CheckPostMarketingValue, ParameterDirection.Input),
                                     new DataParameter("CheckSmsMarketing", dto.Marketing.CheckSmsMarketingValue, ParameterDirection.Input),
                                     new DataParameter("CheckConsentFromDate", dto.Marketing.CheckConsentFromDate, ParameterDirection.Input),
                                     new DataParameter("CheckConsentToDate", dto.Marketing.CheckConsentToDate, ParameterDirection.Input),
                                     new DataParameter("MarketingAndOr", dto.Marketing.AndOrOption, ParameterDirection.Input),
                                     new DataParameter("MaxRows", dto.MaxRows, ParameterDirection.Input),
                                     new DataParameter("SearchDefinition", dto.SearchDefinition, ParameterDirection.Input),
                                     new DataParameter("SearchDescription", dto.SearchDescription, ParameterDirection.Input),
                                     new DataParameter("SearchId", dto.CurrentSearchId, ParameterDirection.Input),
                                     new DataParameter("SearchName", dto.SearchName, ParameterDirection.Input),
                                     new DataParameter("MaxStoredResults", dto.MaxStoredResults, ParameterDirection.Input),
                                     new DataParameter("SavedSearchId", dto.SavedSearchId, ParameterDirection.Input),
                                     new DataParameter("LastSearchId", dto.LastSearchId, ParameterDirection.Input),
                                     new DataParameter("RestrictToIdList", dto.FixedRecordIdList.IdStringList, ParameterDirection.Input),
                                     new DataParameter("IncludeSearchIdList", dto.IncludeSearchIds, ParameterDirection.Input),
                                     new DataParameter("ExcludeSearchIdList", dto.ExcludeSearchIds, ParameterDirection.Input),
                                     new DataParameter("IsIncludedSearchIntersectionExclude", dto.IntersectionExclude, ParameterDirection.Input),
                                     new DataParameter("IsIncludedSearchIntersectionInclude", dto.IntersectionInclude, ParameterDirection.Input)

            };

            // ExecuteFirst runs ip_SearchContactSelect as CommandType.StoredProcedure with the
            // list built above. Its return value and the original dto are passed straight to
            // ProcessSearchResult, and whatever that returns is the method's result with no
            // further change. The dto goes in a second time because it also carries the
            // stored-search fields: SearchId, SavedSearchId, LastSearchId, MaxStoredResults, and
            // the include and exclude search lists with their intersection flags.
            // ProcessSearchResult has them available alongside the row from the procedure.
            return ProcessSearchResult(

                ExecuteFirst<ISearchRecordResultDto, SearchRecordResultDto>(
                    @"ip_SearchContactSelect",
                    parameters,
                    CommandType.StoredProcedure),

                dto
                );
        }
    }
}
