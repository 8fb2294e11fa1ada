namespace Ixledor.Dramevio.BusinessLogic
{
	using System;
	using Ixledor.Common.Interfaces;
	using Ixledor.Common.Interfaces.Adaptors;
	using Ixledor.Common.Interfaces.BusinessObjects;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Common.Interfaces.Managers;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Common.Managers;
	using Ixledor.Dramevio.Adaptors;
	using Ixledor.Dramevio.BusinessObjects;
	using Ixledor.Dramevio.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
	using Ixledor.Dramevio.Lib.Common;
	using Ixledor.Dramevio.Lib.Placements;
	using System.Collections.Generic;
	using Ixledor.Common.Interfaces.Validators;
	using Ixledor.Dramevio.Validators;
	using Ixledor.Common.Lib.Helpers;
	using Ixledor.Common.Lib.Attributes;

	/// <summary>
	/// Manager for the contract period activities
	/// </summary>
	public class ContractPeriodActivityManager : BaseBusinessObjectManager<IContractPeriodActivity, ContractPeriodActivity, IContractPeriodActivitySelectDto, IContractPeriodActivityDto>, IContractPeriodActivityManager
	{
		/// <summary>
		/// Private DAO <see cref="IContractPeriodActivityDao"/>
		/// </summary>
		private readonly IContractPeriodActivityDao _dao;

		/// <summary>
		/// Initializes a new instance of the ContractPeriodActivityManager class.
		/// </summary>
		public ContractPeriodActivityManager()
			: this(new ContractPeriodActivityDao(), new ContractPeriodActivityAdaptor(), ManagerOptionMode.Read)
		{
			// Alternative dao version
			this._dao = (IContractPeriodActivityDao)this.Dao;
		}

		#region IDataProxyBased Constructors

        #region Ignore DataProxy related methods
        /// <summary>
        /// Initializes a new instance of the ContractPeriodActivityManager class.
        /// </summary>
        /// <param name="dataProxy">Supplied data proxy</param>
        /// <param name="managerOptionMode">Defines the operation mode of the manager</param>
        public ContractPeriodActivityManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new ContractPeriodActivityDao(dataProxy), new ContractPeriodActivityAdaptor(), managerOptionMode)
		{
			// Alternative dao version
			this._dao = (IContractPeriodActivityDao)this.Dao;
		}

        /// <summary>
        /// Initializes a new instance of the ContractPeriodActivityManager class.
        /// </summary>
        /// <param name="userProxy">The USER proxy</param>
        /// <param name="dataProxy">Supplied data proxy</param>
        /// <param name="managerOptionMode">Defines the operation mode of the manager</param>
        public ContractPeriodActivityManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new ContractPeriodActivityDao(dataProxy), new ContractPeriodActivityAdaptor(), managerOptionMode, userProxy)
			{
				// Alternative dao version
				this._dao = (IContractPeriodActivityDao)this.Dao;
			}
        #endregion

        #endregion

        /// <summary>
        /// Initializes a new instance of the ContractPeriodActivityManager class.
        /// </summary>
        /// <param name="dao">Supplied DAO</param>
        /// <param name="adaptor">Supplied data adapter (optional)</param>
        /// <param name="managerOptionMode">Defines the operation mode of the manager</param>
        /// <param name="userProxy">The User Proxy</param>
        public ContractPeriodActivityManager(IContractPeriodActivityDao dao, ICommonWorkspaceAdaptor<IContractPeriodActivity, IContractPeriodActivitySelectDto, IContractPeriodActivityDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The other constructors chain down to this one, so every instance gets this DAO and
			// table id. Their own _dao assignment sets it again through the base Dao.
			this._dao = dao;
			this.TableId = 227;
		}

		/// <summary>
		/// Select a single activity
		/// </summary>
		/// <param name="id">The Id of the activity</param>
		/// <returns>The activity or null if none is found</returns>
		public IContractPeriodActivity SelectFirst(int id)
		{
			return RunToAdaptor(() =>
			{
				return this._dao.SelectFirst(id);
			});
		}

		/// <summary>
		/// Select the activities of a placement or contract period
		/// </summary>
		/// <param name="placementId">The placement Id</param>
		/// <param name="contractPeriodId">The contract period Id</param>
		/// <param name="isIncomplete">Only incomplete activities?</param>
		/// <returns>The activities found</returns>
		public ICollection<IContractPeriodActivity> Select(int? placementId, int? contractPeriodId, bool isIncomplete)
		{
			return RunToListAdaptor(() =>
			{
				return this._dao.Select(placementId, contractPeriodId, isIncomplete);
			}, false);
		}

		/// <summary>
		/// Add a new activity
		/// </summary>
		/// <param name="contractPeriodId">The Id of the contract period</param>
		/// <param name="recipientTableId">The table the contract is for?</param>
		/// <param name="recipientRecordId">The Id of this table?</param>
		/// <returns>The newly created item or null if it failed</returns>
		public IContractPeriodActivity AddActivity(int contractPeriodId, DramevioTableId recipientTableId, int recipientRecordId)
		{
			var workspace = this.CreateWorkSpaceForInsert();
			workspace.Item.ContractPeriodId = contractPeriodId;
			workspace.Item.RecipientTableId = recipientTableId;
			workspace.Item.RecipientRecordId = recipientRecordId;
			// AddActivity always sets Email as the send method. CreateNewContract does not set
			// SendMethod, so there it keeps the workspace default.
			workspace.Item.SendMethod = ContractPeriodActivityTransportMethod.Email;
			// A failed commit gives null rather than an exception, so callers must check the
			// result.
			if (!workspace.Commit(true))
			{
				return null;
			}

			return workspace.Item;
		}

		/// <summary>
		/// Add a new activity
		/// </summary>
		/// <param name="contractPeriodId">The Id of the contract period</param>
		/// <param name="recipientTableId">The table the contract is for?</param>
		/// <param name="recipientRecordId">The Id of this table?</param>
		/// <param name="instructionText">Instruction text to use in the email</param>
		/// <param name="notes">Additional notes</param>
		/// <returns>True for success or false if it failed</returns>
		public bool CreateNewContract(int contractPeriodId, DramevioTableId recipientTableId, int recipientRecordId, string instructionText, string notes)
		{
			var workspace = this.CreateWorkSpaceForInsert();
			workspace.Item.ContractPeriodId = contractPeriodId;
			workspace.Item.RecipientTableId = recipientTableId;
			workspace.Item.RecipientRecordId = recipientRecordId;
			workspace.Item.InstructionText = instructionText;
			workspace.Item.Notes = notes;
			// The commit result is passed back unchanged, and false means the insert did not
			// happen.
			return workspace.Commit(true);
		}

		/// <summary>
		/// Check the in-memory system to see if there's a contract for applicant (or client) assigned to this transaction
		/// </summary>
		/// <param name="contractPeriodId">The contract period id</param>
		/// <returns>True if there's an applicant</returns>
		public bool HasApplicantContractForPeriod(int contractPeriodId)
		{
			// Applicant contracts are recognised by the Person recipient table. Client contracts
			// use the Company table.
			return this.HasContractForPeriodAndRecipient(contractPeriodId, DramevioTableId.Person);
		}

		/// <summary>
		/// Check the in-memory system to see if there's a contract for applicant (or client) assigned to this transaction
		/// </summary>
		/// <param name="contractPeriodId">The contract period id</param>
		/// <returns>True if there's a client</returns>
		public bool HasClientContractForPeriod(int contractPeriodId)
		{
			return this.HasContractForPeriodAndRecipient(contractPeriodId, DramevioTableId.Company);
		}

		/// <summary>
		/// Delete all entries that relate to a worker
		/// </summary>
		/// <param name="contractPeriodId">The contract period Id</param>
		/// <returns>True for success</returns>
		public bool DeleteAllWorkerEntries(int contractPeriodId)
		{
			// Workers are the Person recipient table. Only activities of this contract period that
			// are held in memory are deleted.
			return this.DeleteByRecipientAndPeriod(contractPeriodId, DramevioTableId.Person);
		}

		/// <summary>
		/// Delete all entries that relate to a client
		/// </summary>
		/// <param name="contractPeriodId">The contract period Id</param>
		/// <returns>True for success</returns>
		public bool DeleteAllClientEntries(int contractPeriodId)
		{
			return this.DeleteByRecipientAndPeriod(contractPeriodId, DramevioTableId.Company);
		}

		/// <summary>
		/// Load an activity and create a workspace so it can be edited
		/// </summary>
		/// <param name="id">The Id of the activity</param>
		/// <returns>True for success</returns>
		public bool LoadAndPrepareForEdit(int id)
		{
			var toItem = this.SelectFirst(id);
			if (toItem == null)
			{
				// A missing activity throws instead of returning false, so this method only ever
				// returns true.
				throw new Exception($"ContractPeriodActivity with the Id #{id} could not be loaded?");
			}

			// The loaded item is merged into the manager's items before its modification workspace
			// is opened.
			base.MergeItem(toItem);
			base.CreateWorkSpaceForModification(toItem);
			return true;
		}

		/// <summary>
		/// Get the first activity for a given contract period from the memory mananger
		/// </summary>
		/// <param name="contractPeriodId">The contract period Id</param>
		/// <param name="recipientTableId">The recipient table</param>
		/// <returns>The IItem or null if none is found</returns>
		public IContractPeriodActivity GetFirstActivityForContractPeriod(int contractPeriodId, DramevioTableId recipientTableId)
		{
			// The search covers in-memory Items only, with no DAO lookup. The first match in
			// enumeration order is returned, or null when nothing matching is loaded.
			foreach (var contractPeriodActivity in this.Items)
			{
				if (contractPeriodActivity.RecipientTableId == recipientTableId
					&& contractPeriodActivity.ContractPeriodId == contractPeriodId)
				{
					return contractPeriodActivity;
				}
			}

			return null;
		}

		/// <summary>
		/// Check the in-memory system to see if there's a contract for applicant (or client) assigned to this transaction
		/// </summary>
		/// <param name="contractPeriodId">The contract period id</param>
		/// <param name="recipientTableId">Either people or company table Id</param>
		/// <returns>True if there's an applicant</returns>
		private bool HasContractForPeriodAndRecipient(int contractPeriodId, DramevioTableId recipientTableId)
		{
			// Only the activities already held in memory are searched. Activities that were never
			// loaded into Items count as absent.
			foreach (var contractPeriodActivity in this.Items)
			{
				if (contractPeriodActivity.ContractPeriodId == contractPeriodId
					&& contractPeriodActivity.RecipientTableId == recipientTableId)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Find all activities associated to applicants and delete them
		/// </summary>
		/// <param name="contractPeriodId">The contract period id</param>
		/// <param name="recipientTableId">Either people or company table Id</param>
		/// <returns>True or false for success</returns>
		private bool DeleteByRecipientAndPeriod(int contractPeriodId, DramevioTableId recipientTableId)
		{
			// Spot applicants or companies and delete them
			foreach (var contractPeriodActivity in this.Items)
			{
				if (contractPeriodActivity.ContractPeriodId == contractPeriodId
					&& contractPeriodActivity.RecipientTableId == recipientTableId)
				{
					// Deletes are only queued here and committed after the loop, so Items is not
					// changed while it is being enumerated.
					this.CreateWorkSpaceForDelete(contractPeriodActivity);
				}
			}

			// Save all changes (deletions)
			while (this.WorkSpaceCount > 0)
			{
				// Only the first workspace is committed each time, which relies on every Commit
				// removing its workspace from WorkSpaces. This commits every open workspace, not
				// just the deletes queued above; a failed commit ends with false.
				if (!this.WorkSpaces[0].Commit(true))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Actual implementation for Getting and Instantiating validator inside derived class
		/// </summary>
		/// <returns>A data validator</returns>
		protected override IBaseDataValidator<IContractPeriodActivity> GetDataValidator()
		{
			// The validator is given this manager, so validation can see its in-memory items.
			return new ContractPeriodActivityValidator(this);
		}
	}
}
