/*
 * Handles marketing event records for CVs: it loads events by optional filters and creates new
 * events through an insert workspace. Every public constructor funnels into the private one, which
 * builds a data access object from the given data proxy and fixes the table id. Queries go through
 * the data access object, and their results are turned into business objects by the adaptor.
 * Commits are checked by the event validator.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class CvMarketingEventManager : BaseBusinessObjectManager<ICvMarketingEvent, CvMarketingEvent, ICvMarketingEventSelectDto, ICvMarketingEventDto>, ICvMarketingEventManager
	{
		private readonly ICvMarketingEventDao _dao;

		#region Constructors

		/// <summary>
		/// Uses a data access object built with no data proxy and the default adaptor.
		/// </summary>
		public CvMarketingEventManager() : this(new CvMarketingEventDao(null), new CvMarketingEventAdaptor())
		{
		}

		public CvMarketingEventManager(
			IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new CvMarketingEventDao(dataProxy), new CvMarketingEventAdaptor(), managerOptionMode)
		{
		}

		public CvMarketingEventManager(
			IUserProxy userProxy = null,
			IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new CvMarketingEventDao(dataProxy), new CvMarketingEventAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Keeps its own reference to the data access object for Select and marks the manager as
		/// handling the CvMarketingEvent table.
		/// </summary>
		private CvMarketingEventManager(
			ICvMarketingEventDao dao,
			ICommonWorkspaceAdaptor<ICvMarketingEvent, ICvMarketingEventSelectDto, ICvMarketingEventDto> adaptor = null,
			ManagerOptionMode? managerOptionMode = null,
			IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			TableId = (int)Lib.Common.DramevioTableId.CvMarketingEvent;
		}

		#endregion

		/// <summary>
		/// Each null argument is handed unchanged to the data access object. RunToListAdaptor maps
		/// the returned rows to business objects.
		/// </summary>
		public ICollection<ICvMarketingEvent> Select(
			int? id = null,
			int? userId = null,
			int? companyContactId = null,
			DateTime? dateFrom = null,
			DateTime? dateTo = null,
			int? companyId = null,
            int? maxRows = null)
            => RunToListAdaptor(() => _dao.Select(id, userId, companyContactId, dateFrom, dateTo, companyId, maxRows));

        public int? CreateMarketingEvent(string name, string notes, int? leadId)
        {
            // A fresh insert workspace is populated with the name and lead id and then committed.
            var workSpace = this.CreateWorkSpaceForInsert();

            workSpace.Item.Name = name;
            workSpace.Item.LeadId = leadId;
            workSpace.Commit(true);

            // Returns the id recorded by the manager after the commit.
            return LastCommittedId;
		}
		
		/// <summary>
		/// Commits are validated by a validator bound to this manager instance.
		/// </summary>
		protected override IBaseDataValidator<ICvMarketingEvent> GetDataValidator()
        {
            return new CvMarketingEventValidator(this);
        }
    }
}
