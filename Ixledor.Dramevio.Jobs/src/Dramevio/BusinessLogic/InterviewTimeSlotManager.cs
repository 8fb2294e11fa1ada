/*
 * Reads interview time slot records through the shared business object manager base, using a DAO
 * for queries and an adaptor that turns DAO results into business objects. Every constructor ends
 * in the last one, which hands the DAO, adaptor, option mode and user proxy to the base, keeps the
 * DAO for the select methods, and sets the table id. Each select wraps a DAO call in the base's
 * RunToAdaptor or RunToListAdaptor.
 */
using System;
using System.Collections.Generic;

using Ixledor.Common.Interfaces.BusinessObjects; 
using Ixledor.Common.Interfaces.DataAccessObjects;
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
	public class InterviewTimeSlotManager : 
		BaseBusinessObjectManager<
			IInterviewTimeSlot, 
			InterviewTimeSlot, 
			IInterviewTimeSlotSelectDto, 
			IInterviewTimeSlotDto>, 
		IInterviewTimeSlotManager
	{
	    #region Fields

		/// <summary>
		/// Kept alongside the base's copy so the select methods can call the time slot specific DAO
		/// queries.
		/// </summary>
		private readonly IInterviewTimeSlotDao _dao;

	    #endregion

	    #region Constructors

		public InterviewTimeSlotManager() :
			this(new InterviewTimeSlotDao(null), new InterviewTimeSlotAdaptor(), null) {}
			
		public InterviewTimeSlotManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new InterviewTimeSlotDao(dataProxy), new InterviewTimeSlotAdaptor(), managerOptionMode)
		{}
				
		public InterviewTimeSlotManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new InterviewTimeSlotDao(dataProxy), new InterviewTimeSlotAdaptor(), managerOptionMode, userProxy)
		{}

		/// <summary>
		/// The adaptor defaults to null here, unlike the other constructors, which always supply an
		/// InterviewTimeSlotAdaptor.
		/// </summary>
		public InterviewTimeSlotManager(IInterviewTimeSlotDao dao, ICommonWorkspaceAdaptor<IInterviewTimeSlot, IInterviewTimeSlotSelectDto, IInterviewTimeSlotDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			TableId = 236;
		}
        
        #endregion

        #region Select Methods

        public IInterviewTimeSlot SelectFirst(int id)
        {
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }

        /// <summary>
        /// InterviewSuperManager.LoadTimeSlots calls this with a null fromDateTime to load a job's
        /// slots.
        /// </summary>
        public ICollection<IInterviewTimeSlot> Select(int jobId, DateTime? fromDateTime)
        {
            return RunToListAdaptor(() =>
            {
                return _dao.Select(jobId, fromDateTime);
            }, false);
        }

        #endregion		

		#region Validator
		/// <summary>
		/// The validator is given this manager, so validation can reach back into it.
		/// </summary>
		protected override IBaseDataValidator<IInterviewTimeSlot> GetDataValidator()
		{
			return new InterviewTimeSlotValidator(this);
		}
		#endregion
	}
}
