/*
 * Reads link records between jobs and agency companies through the shared business object manager
 * base, with a DAO for queries and an adaptor that converts DAO results into business objects.
 * Every constructor funnels into the last one, which passes the DAO, adaptor, option mode and user
 * proxy to the base, keeps the DAO, and sets the table id. The by-job and by-company lookups both
 * go through one two-filter Select, leaving the other filter null, so how a null filter narrows
 * the query is decided by the DAO.
 */
using System.Collections.Generic;

using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects; 
using Ixledor.Common.Managers; 
using Ixledor.Common.Lib.Enums;

using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;

using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class JobAgencyCompanyLinkManager : 
        BaseBusinessObjectManager<
            IJobAgencyCompanyLink, 
            JobAgencyCompanyLink, 
            IJobAgencyCompanyLinkSelectDto, 
            IJobAgencyCompanyLinkDto>, 
        IJobAgencyCompanyLinkManager
	{
        #region Fields

        /// <summary>
        /// Held so the select methods can reach the link specific DAO queries that the base does
        /// not expose.
        /// </summary>
        IJobAgencyCompanyLinkDao _dao;

        #endregion

        #region Constructors

        public JobAgencyCompanyLinkManager() :
			this(new JobAgencyCompanyLinkDao(null), new JobAgencyCompanyLinkAdaptor(), null) {}
			
		public JobAgencyCompanyLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new JobAgencyCompanyLinkDao(dataProxy), new JobAgencyCompanyLinkAdaptor(), managerOptionMode)
		{}
				
		public JobAgencyCompanyLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new JobAgencyCompanyLinkDao(dataProxy), new JobAgencyCompanyLinkAdaptor(), managerOptionMode, userProxy)
		{}

        /// <summary>
        /// The adaptor defaults to null here, while the other constructors always pass a
        /// JobAgencyCompanyLinkAdaptor.
        /// </summary>
        public JobAgencyCompanyLinkManager(IJobAgencyCompanyLinkDao dao, ICommonWorkspaceAdaptor<IJobAgencyCompanyLink, IJobAgencyCompanyLinkSelectDto, IJobAgencyCompanyLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			TableId = 254;
		}

        #endregion

        #region Select Methods

        public IJobAgencyCompanyLink SelectFirst(int id)
        {
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }

        /// <summary>
        /// Same as Select(jobId, null): the company filter is left null.
        /// </summary>
        public ICollection<IJobAgencyCompanyLink> SelectByJobId(int jobId)
        {
            return Select(jobId, null);
        }

        /// <summary>
        /// Same as Select(null, companyId): the job filter is left null.
        /// </summary>
        public ICollection<IJobAgencyCompanyLink> SelectByCompanyId(int companyId)
        {
            return Select(null, companyId);
        }

        /// <summary>
        /// Both filters are nullable and go to the DAO unchanged; the DAO's results are turned into
        /// a list through RunToListAdaptor.
        /// </summary>
        public ICollection<IJobAgencyCompanyLink> Select(int? jobId, int? companyId)
        {
            return RunToListAdaptor(() =>
            {
                return _dao.Select(jobId, companyId);
            }, false);
        }

		#endregion

		#region Validator

        /// <summary>
        /// The validator receives this manager instance.
        /// </summary>
        protected override IBaseDataValidator<IJobAgencyCompanyLink> GetDataValidator()
		{
			return new JobAgencyCompanyLinkValidator(this);
		}

		#endregion
	}
}
