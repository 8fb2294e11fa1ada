/*
 * Pairs a contract period manager with a contract period activity manager so that a placement's
 * periods and their contract activities are loaded and added together. AddExtension first inserts
 * the period through ContractPeriodManager.AddExtension. It then uses the new period's Id to add a
 * client contract for the contact, a worker contract for the applicant, or both, according to the
 * contract option.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class ContractPeriodSuperManager : BaseSuperManager, IContractPeriodSuperManager
    {
        public ContractPeriodSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode)
        {
            ContractPeriodManager = new ContractPeriodManager(userProxy, dataProxy, managerOptionMode);
            ContractPeriodActivityManager = new ContractPeriodActivityManager(userProxy, dataProxy, managerOptionMode);
        }

        /// <summary>
        /// Takes ready-built managers and passes null user and data proxies to the base, so any
        /// proxies come only from the managers given.
        /// </summary>
        public ContractPeriodSuperManager(IContractPeriodManager contractPeriodManager, IContractPeriodActivityManager contractPeriodActivityManager) : base (null, (IDataProxy)null)
        {
            ContractPeriodManager = contractPeriodManager;
            ContractPeriodActivityManager = contractPeriodActivityManager;

        }

        public IContractPeriodManager ContractPeriodManager { get; }
        public IContractPeriodActivityManager ContractPeriodActivityManager { get; }

        public bool AddExtension(int placementId, ContractPeriodContractOption contractOption, DateTime fromDate,
            DateTime toDate, string notes, int contactId, int applicantId)
        {
            // Null means the period was not saved, and no activity is added then.
            var period = ContractPeriodManager.AddExtension(placementId, fromDate, toDate, contractOption, notes);

            if (period == null)
                return false;

            // BothContracts and BothContractsEqual add the same two activities here. The results
            // of the Add calls are not checked, so true is returned once the period is saved.
            switch (contractOption)
            {
                case ContractPeriodContractOption.ClientContract:
                    AddClientContract(period.Id, contactId);
                    break;
                case ContractPeriodContractOption.WorkerContract:
                    AddWorkerContract(period.Id, applicantId);
                    break;
                case ContractPeriodContractOption.BothContracts:
                    AddClientContract(period.Id, contactId);
                    AddWorkerContract(period.Id, applicantId);
                    break;
                case ContractPeriodContractOption.BothContractsEqual:
                    AddClientContract(period.Id, contactId);
                    AddWorkerContract(period.Id, applicantId);
                    break;
                default:
                    // An unknown option throws only after the new period has been committed and
                    // the previous one ended.
                    throw new ArgumentOutOfRangeException(nameof(contractOption), contractOption, null);
            }

            return true;
        }

        /// <summary>
        /// Ties the activity to the applicant table and the applicant's Id; returns true when
        /// AddActivity returns an activity.
        /// </summary>
        public bool AddWorkerContract(int contractPeriodId, int applicantId)
        {
            return ContractPeriodActivityManager.AddActivity(contractPeriodId, DramevioTableId.Applicant, applicantId) != null;
        }

        /// <summary>
        /// Works like AddWorkerContract but ties the activity to the contact table and the
        /// contact's Id.
        /// </summary>
        public bool AddClientContract(int contractPeriodId, int contactId)
        {
            return ContractPeriodActivityManager.AddActivity(contractPeriodId, DramevioTableId.Contact, contactId) != null;
        }

        /// <summary>
        /// Loads both lists for the placement; null and false are passed to the activity manager
        /// unchanged.
        /// </summary>
        public void SelectForPlacement(int placementId)
        {
            ContractPeriodManager.Select(placementId, false);
            ContractPeriodActivityManager.Select(placementId, null, false);
        }
    }
}
