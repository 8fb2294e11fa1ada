/*
 * Manages job description records on the shared base manager, using a typed DAO and adaptor that
 * every constructor builds or receives before chaining into the standard constructor. Reads go
 * through RunToAdaptor or RunToListAdaptor with a deferred DAO call, including a per-job query
 * with flags for plain-text and HTML bodies and for signed-off entries only. IsDuplicateTitle
 * checks titles against the items already held in memory. DuplicateExisting loads one description
 * and copies it onto another job through an insert workspace, then commits it either with or
 * without saving, depending on the target job id.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.BusinessObjects.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
	#region Class Declarations ...

	public class JobDescriptionManager : BaseBusinessObjectManager<Interfaces.Jobs.BusinessObjects.IJobDescription, JobDescription, IJobDescriptionSelectDto, IJobDescriptionDto>, Interfaces.Jobs.BusinessLogic.IJobDescriptionManager
	{
		#region Private Values ...

		/// <summary>
		/// Not readonly because the convenience constructors assign it again from base.Dao after
		/// chaining.
		/// </summary>
		private IJobDescriptionDao _dao;

		#endregion

		//Constructor Overloads
		#region Constructors ...

		public JobDescriptionManager()
			: this(new JobDescriptionDao(), new Adaptors.JobDescriptionAdaptor(), userProxy: null)
		{
			// Runs after the chained constructor has finished; the cast throws if base.Dao is not
			// an IJobDescriptionDao.
			this._dao = (IJobDescriptionDao)base.Dao;
		}

		public JobDescriptionManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new JobDescriptionDao(dataProxy), new Adaptors.JobDescriptionAdaptor(), managerOptionMode, null)
		{
			this._dao = (IJobDescriptionDao)base.Dao;
		}

		public JobDescriptionManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new JobDescriptionDao(dataProxy), new Adaptors.JobDescriptionAdaptor(), managerOptionMode, userProxy)
		{
			this._dao = (IJobDescriptionDao)base.Dao;
		}

		//Constructor Standard Version
		public JobDescriptionManager(IJobDescriptionDao dao, ICommonWorkspaceAdaptor<Interfaces.Jobs.BusinessObjects.IJobDescription, IJobDescriptionSelectDto, IJobDescriptionDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			this._dao = dao;
			// The table id comes from the DramevioTableId enum.
			base.TableId = (int)Lib.Common.DramevioTableId.JobDescription;
		}

		#endregion

		// Custom Methods
		#region Custom Methods ...

		public Interfaces.Jobs.BusinessObjects.IJobDescription SelectFirst(int id)
		{
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		public ICollection<Interfaces.Jobs.BusinessObjects.IJobDescription> Select(int jobId, bool includePlainTextDescription, bool includeHtmlDescription, bool onlySignedOff)
		{
			return RunToListAdaptor(() => _dao.Select(jobId, includePlainTextDescription, includeHtmlDescription, onlySignedOff), false);
		}

		/// <summary>
		/// Scans only the loaded Items, not the database, and returns the first clash rather than a
		/// bool. A match needs the same JobId, a title equal under a current-culture,
		/// case-insensitive comparison, and a different Id, so the record being edited never
		/// matches itself. For example, id 5, job 3 and "Chef" match {Id 7, JobId 3, "chef"} but
		/// not {Id 5, JobId 3, "Chef"}.
		/// </summary>
		public Interfaces.Jobs.BusinessObjects.IJobDescription IsDuplicateTitle(int id, int jobId, string title)
		{
			foreach (Interfaces.Jobs.BusinessObjects.IJobDescription item in Items)
			{
				if (item.JobId == jobId)
				{
					if (System.String.Equals(item.Title, title, System.StringComparison.CurrentCultureIgnoreCase))
					{
						if (item.Id != id)
						{
							return item;
						}
					}
				}
			}

			return null;
		}

		public bool DuplicateExisting(int jobDescriptionId, int jobId)
		{
			var jobDescription = SelectFirst(jobDescriptionId);

			// An unknown source id creates nothing and reports false.
			if (jobDescription == null)
			{
				return false;
			}

			var copyWorkspace = CreateWorkSpaceForInsert(null);
			// The new workspace's id is captured so it can be put back at the end, whatever the
			// clone and audit steps leave in Id.
			var newId = copyWorkspace.Item.Id;
			copyWorkspace.Item.CloneCopy(jobDescription);
			// Set after cloning so the copy belongs to the target job instead of the source's job.
			copyWorkspace.Item.JobId = jobId;
			CommonBusinessObjectHelper.InitialiseAuditInformation(copyWorkspace.Item);
			copyWorkspace.Item.Id = newId;

			// A target job id of zero or less, such as 0, goes through CommitNonSave; a positive
			// id such as 12 goes through a normal Commit.
			return jobId <= 0 ? CommitNonSave(copyWorkspace) : copyWorkspace.Commit();
		}

		#endregion

		#region Override Methods ...

		protected override Common.Interfaces.Validators.IBaseDataValidator<Interfaces.Jobs.BusinessObjects.IJobDescription> GetDataValidator()
		{
			return new Validators.JobDescriptionValidator(this);
		}

		#endregion
	}

	#endregion
}
