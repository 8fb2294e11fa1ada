/*
 * Fetches record-group applicant links through a typed DAO and returns them as
 * IRecordGroupLinkApplicant objects by way of the inherited list helpers. Each convenience
 * constructor builds a new RecordGroupLinkApplicantDao around the given data proxy, adds a new
 * RecordGroupLinkApplicantAdaptor, and forwards to the last constructor. That constructor hands
 * both to the base manager and keeps the DAO in _dao. Select unpacks an IRecordGroupLinkParameters
 * into the DAO's positional arguments and picks the merging or plain helper from its merge flag.
 * SelectBasic filters by group id alone.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manager class for RecordGroupLinkApplicant object.
    /// </summary>
    public class RecordGroupLinkApplicantManager : BaseBusinessObjectManager<
        IRecordGroupLinkApplicant,
        RecordGroupLinkApplicant,
        IRecordGroupLinkApplicantSelectDto>,
        IRecordGroupLinkApplicantManager
    {
        /// <summary>
        /// Typed reference to the same DAO passed to the base, kept so the Select and SelectBasic
        /// overloads specific to this DAO interface can be called.
        /// </summary>
        private readonly IRecordGroupLinkApplicantDao _dao;

        #region Constructors
        public RecordGroupLinkApplicantManager() :
            this(new RecordGroupLinkApplicantDao(null), new RecordGroupLinkApplicantAdaptor(), null, null)
        { }

        public RecordGroupLinkApplicantManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordGroupLinkApplicantDao(dataProxy), new RecordGroupLinkApplicantAdaptor(), managerOptionMode, null)
        { }

        public RecordGroupLinkApplicantManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordGroupLinkApplicantDao(dataProxy) , new RecordGroupLinkApplicantAdaptor(), managerOptionMode, userProxy)
        { }

        /// <summary>
        /// Every other constructor ends here. A null adaptor, option mode or user proxy is passed
        /// to the base unchanged.
        /// </summary>
        public RecordGroupLinkApplicantManager(IRecordGroupLinkApplicantDao dao, IAdaptor<IRecordGroupLinkApplicant, IRecordGroupLinkApplicantSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        #endregion

        #region Data

        /// <summary>
        /// parameters must not be null, because its properties are read when the query delegate
        /// runs. The row bounds default to null and reach the DAO unchanged.
        /// </summary>
        public ICollection<IRecordGroupLinkApplicant> Select(IRecordGroupLinkParameters parameters, int? startRowNumber = null, int? endRowNumber = null, bool merge = false)
        {
            // When merge is true, the same query goes through RunToListAdaptorWithMerge with true
            // as its second argument. When it is false, the query goes through RunToListAdaptor.
            if (merge)
            {
                // A null FlagOption falls back to SearchValueType.InTable before the int cast, so
                // a request with no flag option sends InTable's integer value. SortOrder is cast
                // with no fallback.
                return RunToListAdaptorWithMerge(() =>
                _dao.Select(
                    parameters.RecordGroupId
                    , parameters.Id
                    , parameters.RecordId
                    , startRowNumber
                    , endRowNumber
                    , parameters.FlagIds
                    , (int)(parameters.FlagOption ?? SearchValueType.InTable)
                    , parameters.SortColumn
                    , (int)parameters.SortOrder
                    , parameters.SearchLastAccessedDateTime
                    , parameters.IncludeArchived
                    ), true);
            }
            return RunToListAdaptor(() =>
                _dao.Select(
                parameters.RecordGroupId
                , parameters.Id
                , parameters.RecordId
                , startRowNumber
                , endRowNumber
                , parameters.FlagIds
                , (int)(parameters.FlagOption ?? SearchValueType.InTable)
                , parameters.SortColumn
                , (int)parameters.SortOrder
                , parameters.SearchLastAccessedDateTime
                , parameters.IncludeArchived
                ));
        }

        /// <summary>
        /// A lighter query keyed only by record group id, run through the plain helper with no
        /// merge option.
        /// </summary>
        public ICollection<IRecordGroupLinkApplicant> SelectBasic(int recordGroupId)
        {
            return RunToListAdaptor(() => _dao.SelectBasic(recordGroupId));
        }

        #region Methods
        #endregion
        #endregion
    }
}
