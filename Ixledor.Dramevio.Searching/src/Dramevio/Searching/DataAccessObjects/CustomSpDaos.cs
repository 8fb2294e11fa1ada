/*
 * Wraps a group of search stored procedures as data access objects. Each method turns its
 * arguments into a list of named DataParameter entries and passes that list, with a procedure
 * name, to the inherited Execute, which returns the rows as a collection of the interface DTO type
 * built from the concrete DTO class. SearchIdRunDao runs one of five id procedures that take the
 * same arguments, while the SearchResult*Dao classes fetch result rows for a search id, most of
 * them one row window at a time. Several methods add the current user's id from the static
 * StaticUserProxy, so that user must be set before they are called. No argument is checked or
 * altered here; every value, null strings and a null maxRows included, is forwarded as given.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// Runs the id-returning search procedures for five record kinds. The five methods differ only
    /// in the procedure name, so any change to the argument list has to be repeated in all of them
    /// to keep them in step.
    /// </summary>
    public class SearchIdRunDao : BaseDataAccessObject<ISearchIdResultDto, SearchIdResultDto>, ISearchIdRunDao
    {
        /// <summary>
        /// Hands the data proxy to the base class; this class holds no fields of its own, so one
        /// instance can serve repeated calls.
        /// </summary>
        public SearchIdRunDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// The method's argument names do not match the procedure's parameter names:
        /// requiredTableId is sent as TableId, searchFlagOption as FlagOption and flagOption as
        /// FlagFilterOption. So FlagIdList travels with searchFlagOption and FlagFilterIdList with
        /// flagOption, and swapping the two option arguments would filter by the wrong list.
        /// </summary>
        public ICollection<ISearchIdResultDto> RunApplicantIdSearch(int requiredTableId, int searchId, int searchResultTableNumber, string flagIdList, int searchFlagOption, string flagFilterIdList, int flagOption, int sortFieldId, int sortOrder, int? maxRows, string selectedIdList)
        {
            // UserId is not an argument; it is read from StaticUserProxy.UserProxy.User.Id each
            // time this list is built, so the rows follow whichever user the proxy holds at call
            // time.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", requiredTableId),
                new DataParameter("SearchId", searchId),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("FlagIdList", flagIdList),
                new DataParameter("FlagOption", searchFlagOption),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption", flagOption),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("MaxRows", maxRows),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("SelectedIdList", selectedIdList),
            };
            // Rows are materialised as SearchIdResultDto and handed back typed as
            // ISearchIdResultDto, which matches the generic arguments given to the base class.
            return Execute<ISearchIdResultDto, SearchIdResultDto>("ip_SearchResultApplicantIds", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Takes the same arguments, with the same name mapping, as RunApplicantIdSearch; only the
        /// procedure it calls differs.
        /// </summary>
        public ICollection<ISearchIdResultDto> RunCompanyIdSearch(int requiredTableId, int searchId, int searchResultTableNumber, string flagIdList, int searchFlagOption, string flagFilterIdList, int flagOption, int sortFieldId, int sortOrder, int? maxRows, string selectedIdList)
        {
            // Here SelectedIdList is added before UserId, the reverse of the other four methods;
            // each entry carries its own name.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", requiredTableId),
                new DataParameter("SearchId", searchId),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("FlagIdList", flagIdList),
                new DataParameter("FlagOption", searchFlagOption),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption", flagOption),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("MaxRows", maxRows),
                new DataParameter("SelectedIdList", selectedIdList),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
            };
            return Execute<ISearchIdResultDto, SearchIdResultDto>("ip_SearchResultCompanyIds", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same arguments and mapping as RunApplicantIdSearch, aimed at the contact id procedure.
        /// </summary>
        public ICollection<ISearchIdResultDto> RunContactIdSearch(int requiredTableId, int searchId, int searchResultTableNumber, string flagIdList, int searchFlagOption, string flagFilterIdList, int flagOption, int sortFieldId, int sortOrder, int? maxRows, string selectedIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", requiredTableId),
                new DataParameter("SearchId", searchId),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("FlagIdList", flagIdList),
                new DataParameter("FlagOption", searchFlagOption),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption", flagOption),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("MaxRows", maxRows),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("SelectedIdList", selectedIdList),
            };
            return Execute<ISearchIdResultDto, SearchIdResultDto>("ip_SearchResultContactIds", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same arguments and mapping as RunApplicantIdSearch, aimed at the job id procedure.
        /// </summary>
        public ICollection<ISearchIdResultDto> RunJobIdSearch(int requiredTableId, int searchId, int searchResultTableNumber, string flagIdList, int searchFlagOption, string flagFilterIdList, int flagOption, int sortFieldId, int sortOrder, int? maxRows, string selectedIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", requiredTableId),
                new DataParameter("SearchId", searchId),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("FlagIdList", flagIdList),
                new DataParameter("FlagOption", searchFlagOption),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption", flagOption),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("MaxRows", maxRows),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("SelectedIdList", selectedIdList),
            };
            return Execute<ISearchIdResultDto, SearchIdResultDto>("ip_SearchResultJobIds", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same arguments and mapping as RunApplicantIdSearch, aimed at the placement id procedure.
        /// </summary>
        public ICollection<ISearchIdResultDto> RunPlacementIdSearch(int requiredTableId, int searchId, int searchResultTableNumber, string flagIdList, int searchFlagOption, string flagFilterIdList, int flagOption, int sortFieldId, int sortOrder, int? maxRows, string selectedIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", requiredTableId),
                new DataParameter("SearchId", searchId),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("FlagIdList", flagIdList),
                new DataParameter("FlagOption", searchFlagOption),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption", flagOption),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("MaxRows", maxRows),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("SelectedIdList", selectedIdList),
            };
            return Execute<ISearchIdResultDto, SearchIdResultDto>("ip_SearchResultPlacementIds", parameters, CommandType.StoredProcedure);
        }
    }


    /// <summary>
    /// Reads applicant result rows for a search. Unlike SearchIdRunDao it derives from the
    /// non-generic base, so each Execute call names both the interface and the concrete DTO type.
    /// </summary>
    public class SearchResultApplicantDao : BaseDataAccessObject, ISearchResultApplicantDao
    {
        public SearchResultApplicantDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// startRow and endRow set the window of rows requested. For example, 51 and 100 are sent
        /// exactly as given, and how the bounds are counted is left to the procedure. Nothing here
        /// checks that startRow does not exceed endRow or that minRank lies in any range.
        /// </summary>
        public ICollection<ISearchResultApplicantSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber, int sortFieldId, int sortOrder, int flagsOption, string flagsIdList)
        {
            // Note the plural names FlagsOption and FlagsIdList, unlike the FlagOption and
            // FlagIdList used by SearchIdRunDao; the name each procedure expects must be kept when
            // editing either list.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow),
                new DataParameter("BestMatch", bestMatch),
                new DataParameter("MinRank", minRank),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("FlagsOption", flagsOption),
                new DataParameter("FlagsIdList", flagsIdList),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };
            // Uses the full applicant procedure, which takes paging, ranking, sorting and flag
            // inputs, as opposed to the basic procedure below.
            return Execute<ISearchResultApplicantSelectDto, SearchResultApplicantSelectDto>("ip_SearchResultApplicant", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends only the search id and the current user id, with no row window, rank threshold,
        /// sort or flag filter, to a separate basic procedure, so the rows it yields are not
        /// limited by any window argument.
        /// </summary>
        public ICollection<ISearchResultApplicantSelectDto> SelectBasic(int searchId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };
            // Returns the same DTO types as Select, so callers can treat both results alike.
            return Execute<ISearchResultApplicantSelectDto, SearchResultApplicantSelectDto>("ip_SearchResultApplicantBasicSelect", parameters, CommandType.StoredProcedure);
        }
    }

    /// <summary>
    /// Reads appointment result rows; unlike the applicant and company classes it passes no user
    /// id, sort or flag inputs.
    /// </summary>
    public class SearchResultAppointmentDao : BaseDataAccessObject, ISearchResultAppointmentDao
    {
        public SearchResultAppointmentDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// Takes only the search id, the row window, the best-match switch, the rank threshold and
        /// the result table number, all forwarded unchanged.
        /// </summary>
        public ICollection<ISearchResultAppointmentSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber)
        {
            // No UserId entry is built here, so the current user in StaticUserProxy has no effect
            // on this call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow),
                new DataParameter("BestMatch", bestMatch),
                new DataParameter("MinRank", minRank),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber)
            };
            return Execute<ISearchResultAppointmentSelectDto, SearchResultAppointmentSelectDto>("ip_SearchResultAppointment", parameters, CommandType.StoredProcedure);
        }
    }

    /// <summary>
    /// Reads comment result rows with the same six inputs as SearchResultAppointmentDao and,
    /// likewise, no user id.
    /// </summary>
    public class SearchResultCommentDao : BaseDataAccessObject, ISearchResultCommentDao
    {
        public SearchResultCommentDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// startRow, endRow, bestMatch and minRank reach the procedure as given; no range or
        /// ordering check happens in this method.
        /// </summary>
        public ICollection<ISearchResultCommentSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow),
                new DataParameter("BestMatch", bestMatch),
                new DataParameter("MinRank", minRank),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber)
            };
            // Rows come back as SearchResultCommentSelectDto instances exposed through
            // ISearchResultCommentSelectDto.
            return Execute<ISearchResultCommentSelectDto, SearchResultCommentSelectDto>("ip_SearchResultComment", parameters, CommandType.StoredProcedure);
        }
    }

    /// <summary>
    /// Reads company result rows and has the same method shapes as SearchResultApplicantDao: a
    /// full, windowed Select and a SelectBasic that takes only a search id.
    /// </summary>
    public class SearchResultCompanyDao : BaseDataAccessObject, ISearchResultCompanyDao
    {
        public SearchResultCompanyDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// Builds the same eleven named parameters as the applicant Select, the current user id
        /// last, and differs only in the procedure and DTO types.
        /// </summary>
        public ICollection<ISearchResultCompanySelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber, int sortFieldId, int sortOrder, int flagsOption, string flagsIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow),
                new DataParameter("BestMatch", bestMatch),
                new DataParameter("MinRank", minRank),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber),
                new DataParameter("SortFieldId", sortFieldId),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("FlagsOption", flagsOption),
                new DataParameter("FlagsIdList", flagsIdList),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };
            // Calls the full company procedure, mapping rows to SearchResultCompanySelectDto.
            return Execute<ISearchResultCompanySelectDto, SearchResultCompanySelectDto>("ip_SearchResultCompany", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Sends just the search id and the current user id to the basic company procedure, with no
        /// window, rank, sort or flag inputs.
        /// </summary>
        public ICollection<ISearchResultCompanySelectDto> SelectBasic(int searchId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };
            // Returns the same DTO types as the full Select, so both results can be handled by the
            // same consumer code.
            return Execute<ISearchResultCompanySelectDto, SearchResultCompanySelectDto>("ip_SearchResultCompanyBasicSelect", parameters, CommandType.StoredProcedure);
        }
    }
}
