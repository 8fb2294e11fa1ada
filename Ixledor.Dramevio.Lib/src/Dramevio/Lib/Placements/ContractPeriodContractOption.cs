/*
 * Lists contract options for a contract period; members from 6 onward sit beside the 1 to 5
 * choices, and None and NotSet are aliases of zero.
 */
namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Zero is Undefined; 1 means no contracts and 2 to 5 choose who receives one.
    /// </summary>
    public enum ContractPeriodContractOption
    {
        Undefined = 0,
        NoContractsRequired = 1,
        ContactOnly = 2,
        WorkerOnly = 3,
        CombinedWorkerAndContact = 4,
        IndividualWorkerAndContact = 5,
        /// <summary>
        /// Parsing "None" or "NotSet" yields 0, the same as Undefined.
        /// </summary>
        None = Undefined,
        NotSet = Undefined,
        BothContractsRequired = 6,
        BothContractsOptional = 7,
        ApplicantContractRequired = 8,
        ContactContractRequired = 9,
        ClientContract = 10,
        WorkerContract = 11,
        BothContracts = 12,
        BothContractsEqual = 13,
        DoNotAddPeriod = 14,
        AddSingleInitialPeriod = 15,
        Placement = 16
    }
}
