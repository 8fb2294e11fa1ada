/*
 * Builds the reference report: report parameters are flattened into scalar filter arguments for
 * the DAO, and the DTO rows it returns go through the base manager's adaptor helpers to become
 * IReferenceReportItem objects. Select fetches one page between two row numbers, UpdateReportItem
 * re-reads a single row by id, and SelectApplicantIds runs the same filters unpaged to get
 * applicant ids only.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Report.References.Adaptors;
using Ixledor.Dramevio.Report.References.DataAccessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Report.References.BusinessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Report.References.BusinessLogic
{
    public class ReferenceReportItemManager : BaseBusinessObjectManager<IReferenceReportItem, ReferenceReportItem, IReferenceReportItemSelectDto>, IReferenceReportItemManager
    {
        /// <summary>
        /// Typed reference to the same DAO passed to the base, kept so the report-specific queries
        /// can be called.
        /// </summary>
        private readonly IReferenceReportItemDao _dao;

        public ReferenceReportItemManager()
            : this(new ReferenceReportItemDao(null), new ReferenceReportItemAdaptor(), null, null) { }

        public ReferenceReportItemManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ReferenceReportItemDao(dataProxy), new ReferenceReportItemAdaptor(), managerOptionMode, null) { }

        public ReferenceReportItemManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ReferenceReportItemDao(dataProxy), new ReferenceReportItemAdaptor(), managerOptionMode, userProxy) { }

        /// <summary>
        /// Every other constructor chains here, so this is where a different DAO or adaptor can be
        /// injected.
        /// </summary>
        public ReferenceReportItemManager(IReferenceReportItemDao dao, IAdaptor<IReferenceReportItem, IReferenceReportItemSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        public ICollection<IReferenceReportItem> Select(IReferenceReportParameters parameters, int startRowNumber, int endRowNumber)
        {
            // CreatedUserIds becomes a comma-separated string and the status enum is cast to byte
            // (values 1 to 4); the DAO call is wrapped in a lambda for RunToListAdaptor.
            return RunToListAdaptor(() => _dao.Select(
                ListHelper.ConvertIntListToCommaString(parameters.CreatedUserIds),
                parameters.FromDate,
                parameters.ToDate,
                parameters.IsRequested,
                parameters.RequestedFromDate,
                parameters.RequestedToDate,
                (byte)parameters.SelectedReferenceStatusOption,
                parameters.ReceivedFromDate,
                parameters.ReceivedToDate,
                startRowNumber,
                endRowNumber)
            );
        }

        public ICollection<IReferenceReportItem> UpdateReportItem(int id)
        {
            // The row is read here, before the lambda is built, so the lambda only returns the
            // collection already fetched.
            ICollection<IReferenceReportItemSelectDto> item = _dao.SelectById(id);
            return RunToListAdaptorWithMerge(() => item, false);
        }

        public ICollection<int> SelectApplicantIds(IReferenceReportParameters parameters)
        {
           string result = _dao.SelectApplicantIds(
                ListHelper.ConvertIntListToCommaString(parameters.CreatedUserIds),
                parameters.FromDate,
                parameters.ToDate,
                parameters.IsRequested,
                parameters.RequestedFromDate,
                parameters.RequestedToDate,
                (byte)parameters.SelectedReferenceStatusOption,
                parameters.ReceivedFromDate,
                parameters.ReceivedToDate);

            // A null scalar yields null rather than an empty collection, so callers must check for
            // null; otherwise the string is parsed by XmlDataHelper into ints.
            return result == null ? null : XmlDataHelper.GetValueList<int>(result);
        }
    }
}
