using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Compliance.Adaptors;
using Ixledor.Dramevio.Compliance.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.Validators;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    /// <summary>
    /// Provides an object that manages the communication between business and data access objects,
    /// and where data validation and practices regarding validation will occur.
    /// </summary>
    public class ComplianceRecordLinkManager : BaseBusinessObjectManager<IComplianceRecordLink, ComplianceRecordLink, IComplianceRecordLinkSelectDto, IComplianceRecordLinkDto>,
                                                       IComplianceRecordLinkManager
    {

        /// <summary>
        /// Typed copy of the injected data access object, used by the Select methods without
        /// casting through the base class.
        /// </summary>
        private readonly IComplianceRecordLinkDao _dao;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixledor.Dramevio.Compliance.BusinessLogic.ComplianceRecordLinkManager"/> class without user, session and database proxies.
        /// </summary>
        public ComplianceRecordLinkManager()
            : this(new ComplianceRecordLinkDao(), new ComplianceRecordLinkAdaptor())
        {
        }
        /// <summary>
        ///  Initializes a new instance of the <see cref="Ixledor.Dramevio.Compliance.BusinessLogic.ComplianceRecordLinkManager"/> class without user and session proxies.
        /// </summary>
        /// <param name="dataProxy">An instance of IDataProxy if data proxies will be utilized. Pass <see langword="null"/> if data proxies will not be used.</param>
        /// <param name="managerOptionMode">Manager specifiers to manage in which mode manager should be operating on.</param>
        public ComplianceRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceRecordLinkDao(dataProxy), new ComplianceRecordLinkAdaptor(), managerOptionMode)
        {
        }
        /// <summary>
        ///  Initializes a new instance of the <see cref="Ixledor.Dramevio.Compliance.BusinessLogic.ComplianceRecordLinkManager"/> class with user, session and database proxies.
        /// </summary>
        /// <param name="userProxy">Current user information within instance of IUserProxy.</param>
        /// <param name="dataProxy">An instance of IDataProxy if data proxies will be utilized. Pass <see langword="null"/> if data proxies will not be used.</param>
        /// <param name="managerOptionMode">Manager specifiers to manage in which mode manager should be operating on.</param>
        public ComplianceRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceRecordLinkDao(dataProxy), new ComplianceRecordLinkAdaptor(), managerOptionMode, userProxy)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Ixledor.Dramevio.Compliance.BusinessLogic.ComplianceRecordLinkManager"/> class with the specified instances of IComplianceRecordLinkDao and IBusinessObjectBaseAdaptor.
        /// </summary>
        /// <param name="dao">An instance of type IComplianceRecordLinkDao using ComplianceRecordLinkDao built on top of base class.</param>
        /// <param name="adaptor">An instance of type IBusinessObjectBaseAdaptor using ComplianceRecordLinkAdaptor built on top of base class.</param>
        /// <param name="managerOptionMode">Manager specifiers to manage in which mode manager should be operating on.</param>
        /// <param name="userProxy">Current user information within instance of IUserProxy.</param>
        public ComplianceRecordLinkManager(IComplianceRecordLinkDao dao, ICommonWorkspaceAdaptor<IComplianceRecordLink, IComplianceRecordLinkSelectDto, IComplianceRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The same dao instance is passed to the base class and kept here, so both refer to
            // one object.
            _dao = dao;
            // Sets TableId to 323 for this manager.
            TableId = 323;
        }

        #region Select

        /// <summary>
        /// Retrieve instance of IComplianceRecordLink which represents the compliance link (between a parent record, such as a person, and a compliance item, such as a visa)
        /// </summary>
        /// <param name="id">The identifier of the record to select.</param>
        /// <returns>An instance of type <see cref="IComplianceRecordLink" />.</returns>
        public IComplianceRecordLink SelectFirst(int id)
        {
            // RunToAdaptor takes a delegate, so the data layer call runs inside the base class and
            // its result is converted through the adaptor.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Retrieve instance collection of ICollection IComplianceRecordLink which represents the compliance link (between a parent record, such as a person, and a compliance item, such as a visa). View 'vwComplianceRecordLink' retrieves instances based on the given parameters.
        /// </summary>
        /// <param name="id">ID for the compliance item.</param>
        /// <param name="complianceItemId">Compliance Item identifier.</param>
        /// <param name="tableId">Identifies the table id of the parent record of the link.</param>
        /// <param name="recordId">Parent record identifier, on which the actual link is made to.</param>
        /// <returns>A populated instance of ICollection of compliance record links.</returns>
        public ICollection<IComplianceRecordLink> Select(int? id, int? complianceItemId, DramevioTableId? tableId, int? recordId)
        {
            // Every filter is optional; a null filter is passed to the data layer as null. The
            // table id enum is cast to a nullable int. The false argument is passed to the base
            // class list adaptor call.
            return RunToListAdaptor(() => _dao.Select(id, complianceItemId, (int?) tableId, recordId), false);
        }

        #endregion

        #region Base Class Overrides
        
        /// <summary>
        /// Gets an instance of IBaseDataValidator to perform validation specific to this class.
        /// </summary>
        /// <returns>An instance of type IBaseDataValidator of type IComplianceRecordLink.</returns>
        protected override IBaseDataValidator<IComplianceRecordLink> GetDataValidator()
        {
            // A new validator is created on each call and given this manager, which it can use
            // when validating.
            return new ComplianceRecordLinkValidator(this);
        }

        #endregion
    }
}
